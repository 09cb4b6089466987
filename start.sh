#!/bin/sh
# Starts EvleLix, built by the README's build command, with the native stand-ins from stubs/bin.
# Without a display it runs under Xvfb.
cd "$(dirname "$0")"
export LD_LIBRARY_PATH="$PWD/stubs/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export MONO_IOMAP=all
# The serial console's pseudo-terminal takes modem-line calls through this stand-in.
export LD_PRELOAD="$PWD/stubs/bin/libSerialLines.so${LD_PRELOAD:+:$LD_PRELOAD}"
# The update server folder and the local store of the update library's replacement.
export EVLANIA_UPDATE_SERVER="${EVLANIA_UPDATE_SERVER:-$PWD/stubs/sample/server}"
export EVLANIA_STORE="${EVLANIA_STORE:-${XDG_DATA_HOME:-$HOME/.local/share}/evlania}"
# The devices the device library's stand-in attaches.
export EVLANIA_DEVICES="${EVLANIA_DEVICES-$PWD/stubs/sample/devices.ini}"
# With EVLANIA_CAMERAS naming a camera description, the program runs in a private network
# namespace of its own (loopback only, as root) beside the stand-in cameras, so that the camera
# tool's multicast never leaves it.
if [ -n "$EVLANIA_CAMERAS" ]; then
    exec unshare -n sh -c 'ip link set lo up && ip route add 224.0.0.0/4 dev lo || exit 1
        stubs/bin/evlania-camera "$EVLANIA_CAMERAS" & camera=$!
        EVLANIA_CAMERAS= ./start.sh "$@"; status=$?
        kill $camera; exit $status' sh "$@"
fi
set -- mono src/bin/Debug/net48/EvleLix.exe "$@"
[ -n "$DISPLAY" ] || set -- xvfb-run -a -s "-screen 0 1280x900x24" "$@"
# Mono's named mutexes reach no further than their own process, so the program's single-instance
# mutex is taken here as a lock file of the same name: a second start ends at once.
exec flock -n "${TMPDIR:-/tmp}/{EA00CA43-15E2-4A28-8483-B1F724D1835E}.lock" "$@"
