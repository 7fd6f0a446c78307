/* Stand-in for the modem-line support of a USB serial adapter, for stubs/serial-bridge.sh.
 * Mono's SerialPort sets DTR and RTS (and reads the lines) with ioctl TIOCMGET/TIOCMSET/TIOCMBIS/
 * TIOCMBIC on every open, which a pseudo-terminal refuses ("Inappropriate ioctl for device"), so it
 * cannot open one. Loaded with LD_PRELOAD, this library lets those requests succeed (no lines set)
 * where the device refuses them; every other ioctl goes through unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result < 0 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
