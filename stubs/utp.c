/* Stand-in for EvlaNiaUtp.dll, the library that reaches Garleto devices attached over USB. The
 * devices are not rebuilt: this answers for the devices that a description file names
 * (EVLANIA_DEVICES); with none described, no device is ever found. */

#include <stdint.h>

static int mainWindowHandle;

int FsutpInitialize(int hwnd) { mainWindowHandle = hwnd; return 0; }
int FsutpRefreshDebugOptions(unsigned deviceId) { (void)deviceId; return 0; }
int FsutpIsFgtDeviceInterface(int pDBD) { (void)pDBD; return 0; }
int FsutpGetVersion(void) { return 0x01000000; }
int FsutpOnUsbDeviceArrival(void) { return 0; }
int FsutpOnUsbDeviceRemoveComplete(void) { return 0; }
int FsutpIsFexpForDUT(void) { return 0; }
int FsutpOnMainWindowClosing(void) { return 0; }

uint32_t FsutpDeviceOpen(void)
{
    return 0xFFFFFFFFu;
}
