#!/bin/sh
# Builds the program, the stand-ins and the tests, then runs the tests under Xvfb inside a private
# network namespace of their own (loopback only, as root, with a multicast route for the camera
# tool), so that no test traffic leaves the machine.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
make -C stubs
dotnet build EvleLix.sln
exec unshare -n sh -c 'ip link set lo up && ip route add 224.0.0.0/4 dev lo &&
    LD_PRELOAD="$PWD/stubs/bin/libSerialLines.so" xvfb-run -a dotnet test EvleLix.sln --no-build'
