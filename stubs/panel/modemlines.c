/* Stands in for the modem lines (DTR, RTS, CTS, DSR...) of the panel's serial port (a UART) when the
 * port is a pty made by socat: preloaded into mono (LD_PRELOAD=modemlines.so), it wraps ioctl and,
 * when the kernel answers TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC with ENOTTY, keeps the line bits of
 * that file descriptor itself, as a UART's modem control register would, and returns 0. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines[4096];

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real)(int, unsigned long, ...);
	va_list ap;
	va_start(ap, request);
	void *arg = va_arg(ap, void *);
	va_end(ap);
	if (!real)
		real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	int r = real(fd, request, arg);
	if (r == -1 && errno == ENOTTY && fd >= 0 && fd < 4096) {
		int *bits = arg;
		switch (request) {
		case TIOCMGET: *bits = lines[fd]; return 0;
		case TIOCMSET: lines[fd] = *bits; return 0;
		case TIOCMBIS: lines[fd] |= *bits; return 0;
		case TIOCMBIC: lines[fd] &= ~*bits; return 0;
		}
	}
	return r;
}
