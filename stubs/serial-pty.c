/*
 * Stand-in for a serial port's modem lines: an LD_PRELOAD library that lets Mono's SerialPort
 * open a pseudo-terminal. Mono sets DTR and RTS through ioctl TIOCMGET/TIOCMSET, which a pty
 * refuses with ENOTTY, so SerialPort.Open throws "Inappropriate ioctl for device". This answers
 * those two requests, when they are refused, as a port whose modem lines are all low, and passes
 * every other call through unchanged.
 * Build: gcc -shared -fPIC -o stubs/serial-pty.so stubs/serial-pty.c -ldl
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
    int ret;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    ret = real_ioctl(fd, request, arg);
    if (ret == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        ret = 0;
    }
    return ret;
}
