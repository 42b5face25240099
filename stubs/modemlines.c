/* Stand-in for what a real COM port does otherwise than the pseudo-terminal that stubs/controller makes.
   Preloaded (LD_PRELOAD=stubs/modemlines.so) into Mono:
   - the modem lines (DTR, RTS, CTS, ...): Mono's SerialPort.Open asks for them and fails on a pseudo-terminal
     with "Inappropriate ioctl for device"; this answers just TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC with
     success, and only where the real call fails with ENOTTY; every other ioctl goes through as it is;
   - the output queue: a COM port at 9600 baud has sent a 32-byte frame within 34 ms, and DiscardOutBuffer
     drops only what is not sent yet; a pseudo-terminal keeps all that the controller has not read, so here
     tcflush(TCOFLUSH) drops the queue only within 34 ms of the last write to that terminal.
   Build: gcc -shared -fPIC -o stubs/modemlines.so stubs/modemlines.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

static struct timespec written[1024]; /* the time of the last write to each descriptor */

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

ssize_t write(int fd, const void *buffer, size_t count)
{
    static ssize_t (*real_write)(int, const void *, size_t);

    if (!real_write)
        real_write = (ssize_t (*)(int, const void *, size_t))dlsym(RTLD_NEXT, "write");
    if (fd >= 0 && fd < 1024)
        clock_gettime(CLOCK_MONOTONIC, &written[fd]);
    return real_write(fd, buffer, count);
}

int tcflush(int fd, int queue_selector)
{
    static int (*real_tcflush)(int, int);
    struct timespec now;

    clock_gettime(CLOCK_MONOTONIC, &now);
    if (queue_selector == TCOFLUSH && fd >= 0 && fd < 1024
        && (now.tv_sec - written[fd].tv_sec) * 1000 + (now.tv_nsec - written[fd].tv_nsec) / 1000000 >= 34)
        return 0;
    if (!real_tcflush)
        real_tcflush = (int (*)(int, int))dlsym(RTLD_NEXT, "tcflush");
    return real_tcflush(fd, queue_selector);
}
