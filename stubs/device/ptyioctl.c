/* Part of the device harness (run.sh builds it and preloads it): Mono's SerialPort.Open sets the
 * modem lines (DTR, RTS) with TIOCMGET/TIOCMSET, which a pseudo-terminal refuses with ENOTTY, so the
 * simulated port would not open. Where the real call fails so for TIOCMGET, TIOCMSET, TIOCMBIS or
 * TIOCMBIC, this returns 0 (TIOCMGET storing no lines); every other call is the real one. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
