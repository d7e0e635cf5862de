/* Stands in for the modem lines of a real serial port: LD_PRELOAD library that lets Mono's
   SerialPort open a pty. TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a pty refuses with ENOTTY,
   keep and report the line bits per fd; every other call goes to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

static int lines[1024];

int ioctl(int fd, unsigned long req, ...)
{
	static int (*real)(int, unsigned long, void *);
	va_list ap;
	va_start(ap, req);
	int *p = va_arg(ap, int *);
	va_end(ap);
	if (!real)
		real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	int r = real(fd, req, p);
	struct termios t;
	if (r == 0 || errno != ENOTTY || fd < 0 || fd >= 1024 || tcgetattr(fd, &t))
		return r;
	switch (req) {
	case TIOCMGET: *p = lines[fd]; return 0;
	case TIOCMSET: lines[fd] = *p; return 0;
	case TIOCMBIS: lines[fd] |= *p; return 0;
	case TIOCMBIC: lines[fd] &= ~*p; return 0;
	}
	errno = ENOTTY;
	return r;
}
