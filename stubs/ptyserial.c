/* Stand-in for a real serial port's modem lines, for running the program against a pseudo-terminal.
 * Mono's SerialPort.Open sets DTR/RTS with ioctls that a pty refuses (ENOTTY, "Inappropriate ioctl
 * for device"). Loaded with LD_PRELOAD, this makes the modem-line ioctls TIOCMGET, TIOCMSET, TIOCMBIS
 * and TIOCMBIC succeed where they fail with ENOTTY; every other call goes through unchanged.
 * Build: gcc -shared -fPIC -o ptyserial.so ptyserial.c -ldl
 */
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
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, request, arg);
    if (r < 0 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    }
    return r;
}
