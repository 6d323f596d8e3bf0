/*
 * Stand-in helper, not part of PseudoTerm: an LD_PRELOAD library for the stand-in
 * serial device made by stubs/devices.sh.
 *
 * A pty has no modem lines, so Mono's SerialPort.Open on it fails with
 * "Inappropriate ioctl for device" (ENOTTY from TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC).
 * This library lets those four requests succeed when the real call fails with ENOTTY,
 * as if a modem were there (TIOCMGET reports CTS, DSR and CD up). Every other call,
 * and every call that the real ioctl answers, is passed through untouched.
 *
 * Built by stubs/devices.sh start:  gcc -shared -fPIC -O2 -o stubs/obj/libttyshim.so stubs/ttyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl;
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");

    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY) {
        switch (request) {
        case TIOCMGET:
            if (arg)
                *(int *)arg = TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
            errno = 0;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            errno = 0;
            return 0;
        }
    }
    return rc;
}
