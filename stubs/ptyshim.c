/* Stand-in helper, not part of the product: an LD_PRELOAD shim for the serial line on a pseudo-terminal.
 * Mono's SerialPort sets DTR/RTS through TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a pty refuses
 * with ENOTTY; this wrapper answers those four requests with success (modem lines all clear) so that
 * SerialPort.Open works on the socat pair made by stubs/with-device.sh. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int rc = real(fd, request, arg);
    if (rc == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return rc;
}
