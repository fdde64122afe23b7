/*
 * Stand-in for a serial port's hardware: preloaded (LD_PRELOAD) into the bench, it lets Mono's
 * SerialPort drive a pseudo-terminal made by socat. On a pty only, and only where the real call
 * fails, the modem-signal ioctls succeed with every line low, and tcsetattr keeps the line
 * settings without the parity that a pty cannot hold. Everything else goes to the C library.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

/* Linux gives the slave side of a pty a major number from 136 to 143. */
static int is_pty(int fd)
{
    struct stat st;
    return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int ret;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    ret = real_ioctl(fd, request, arg);
    if (ret < 0 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC) && is_pty(fd))
    {
        if (request == TIOCMGET) *(int *)arg = 0;
        return 0;
    }
    return ret;
}

int tcsetattr(int fd, int actions, const struct termios *settings)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    struct termios without_parity;
    int ret;

    if (!real_tcsetattr) real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");

    ret = real_tcsetattr(fd, actions, settings);
    if (ret < 0 && errno == EINVAL && (settings->c_cflag & PARENB) && is_pty(fd))
    {
        without_parity = *settings;
        without_parity.c_cflag &= ~(PARENB | PARODD);
        ret = real_tcsetattr(fd, actions, &without_parity);
    }
    return ret;
}
