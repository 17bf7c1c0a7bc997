/* Stand-in for the modem-control lines of a real serial port (LD_PRELOAD shim).
 * A pseudo-terminal has no DTR/RTS/CTS lines, so the TIOCMBIS/TIOCMBIC/TIOCMSET/TIOCMGET ioctls
 * that Mono's SerialPort.Open always issues fail with ENOTTY ("Inappropriate ioctl for device").
 * This ioctl forwards every call to the real one and reports success for those four requests
 * when the real call fails with ENOTTY (TIOCMGET then reads all lines as 0), so SerialPort can
 * open the pty that socat links to the device stand-in.
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 * Use:   LD_PRELOAD=/path/to/ptyshim.so mono Program.exe */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r == -1 && errno == ENOTTY &&
        (req == TIOCMBIS || req == TIOCMBIC || req == TIOCMSET || req == TIOCMGET)) {
        if (req == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return r;
}
