/* LD_PRELOAD shim for serial devices that are the far end of a socat pty pair: a pty refuses
   the modem-line ioctls that Mono's SerialPort makes on Open; they are answered here. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long istek, ...)
{
    static int (*gercek)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    va_start(ap, istek);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!gercek)
        gercek = dlsym(RTLD_NEXT, "ioctl");
    int r = gercek(fd, istek, arg);
    if (r < 0 && (istek == TIOCMGET || istek == TIOCMSET || istek == TIOCMBIS || istek == TIOCMBIC)) {
        if (istek == TIOCMGET && arg)
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        return 0;
    }
    return r;
}
