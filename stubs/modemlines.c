/* Stand-in for what a real COM port does otherwise than the pseudo-terminal that stubs/controller makes.
   Preloaded (LD_PRELOAD=stubs/modemlines.so) into Mono:
   - the modem lines (DTR, RTS, CTS, ...): Mono's SerialPort.Open asks for them and fails on a pseudo-terminal
     with "Inappropriate ioctl for device"; this answers just TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC with
     success, and only where the real call fails with ENOTTY; every other ioctl goes through as it is;
   - the output queue: on Windows SerialPort.Write returns once the bytes are sent, so DiscardOutBuffer right
     after it finds nothing; on a pseudo-terminal tcflush(TCOFLUSH) drops the frame before the controller has
     read it, so here it leaves the queue as it is.
   Build: gcc -shared -fPIC -o stubs/modemlines.so stubs/modemlines.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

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
    if (result == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}

int tcflush(int fd, int queue_selector)
{
    static int (*real_tcflush)(int, int);

    if (queue_selector == TCOFLUSH)
        return 0;
    if (!real_tcflush)
        real_tcflush = (int (*)(int, int))dlsym(RTLD_NEXT, "tcflush");
    return real_tcflush(fd, queue_selector);
}
