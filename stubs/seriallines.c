/* Stand-in for the modem lines of the USB serial adapter that a serial console hangs on. The
 * device stand-in offers the console on a pseudo-terminal, which has no modem lines: Linux answers
 * TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC on it with ENOTTY, and Mono's SerialPort refuses to
 * open it. Preloaded (LD_PRELOAD), this keeps the lines' state for such terminals instead. */

#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    static int lines = TIOCM_DSR | TIOCM_CTS | TIOCM_CAR;
    va_list ap;
    int *arg, rc;
    va_start(ap, request);
    arg = va_arg(ap, int *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real(fd, request, arg);
    if (rc != -1 || errno != ENOTTY || !isatty(fd))
        return rc;
    switch (request) {
    case TIOCMGET: *arg = lines; return 0;
    case TIOCMSET: lines = *arg; return 0;
    case TIOCMBIS: lines |= *arg; return 0;
    case TIOCMBIC: lines &= ~*arg; return 0;
    }
    errno = ENOTTY;
    return -1;
}
