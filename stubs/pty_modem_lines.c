/*
 * LD_PRELOAD stand-in for the modem lines of a serial port, which a pseudo-terminal lacks.
 * Mono's SerialPort.Open reads and sets DTR/RTS with TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC,
 * and a pty answers those with "Inappropriate ioctl for device". On a pty this library keeps
 * the line bits itself; every other request, and every other device, goes to libc.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int modem_lines = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;

static int is_pty(int fd)
{
    const char *name = ttyname(fd);
    return name != NULL && strncmp(name, "/dev/pts/", 9) == 0;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    if ((request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC) && is_pty(fd)) {
        int *bits = (int *)arg;
        switch (request) {
        case TIOCMGET: *bits = modem_lines; break;
        case TIOCMSET: modem_lines = *bits; break;
        case TIOCMBIS: modem_lines |= *bits; break;
        case TIOCMBIC: modem_lines &= ~*bits; break;
        }
        return 0;
    }
    return real_ioctl(fd, request, arg);
}
