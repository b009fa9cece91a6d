/* Stand-in for the modem lines of a real serial port, for runs on a pseudo terminal.
 * Preloaded (LD_PRELOAD) by stubs/run. A pseudo terminal has no modem lines, so TIOCMGET and
 * TIOCMSET fail there with ENOTTY, and Mono's SerialPort.Open, DtrEnable and RtsEnable fail with
 * them. Only in that case this answers as a line with no modem signals set; every other ioctl
 * goes to the C library unchanged. */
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
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        rc = 0;
    }
    return rc;
}
