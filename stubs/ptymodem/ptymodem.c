/* Stand-in for a USB-serial adapter's modem lines: a pty made by socat has no DTR/RTS, so
 * Mono's SerialPort.Open fails on it. Preloaded (LD_PRELOAD), this answers the modem-line
 * ioctls that a pty refuses: a set request (TIOCMSET/BIS/BIC) succeeds and changes nothing, and
 * TIOCMGET always reports DTR, RTS, CTS, DSR and CD up. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int ret = real_ioctl(fd, request, arg);
    if (ret == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = TIOCM_CTS | TIOCM_DSR | TIOCM_CAR | TIOCM_DTR | TIOCM_RTS;
        errno = 0;
        ret = 0;
    }
    return ret;
}
