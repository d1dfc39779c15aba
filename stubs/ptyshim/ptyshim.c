/* Stand-in per le linee modem di una seriale vera: Mono (SerialPort) chiede ai pty i segnali
 * modem, e per una velocità fuori dalle termios (76800 dell'IrCOM) il divisore della UART, con
 * ioctl che un pty rifiuta. Caricata con LD_PRELOAD, risponde lei a quelle ioctl sui pty (segnali
 * tutti attivi, divisore accettato) e passa le altre al sistema. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <linux/serial.h>
#include <string.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*vero)(int, unsigned long, ...) = 0;
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!vero) vero = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = vero(fd, req, arg);
    if (r < 0 && (errno == EINVAL || errno == ENOTTY)) {
        switch (req) {
        case TIOCMGET: *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD; return 0;
        case TIOCGSERIAL: memset(arg, 0, sizeof(struct serial_struct)); ((struct serial_struct *)arg)->baud_base = 921600; return 0;
        case TIOCMSET: case TIOCMBIS: case TIOCMBIC: case TIOCSBRK: case TIOCCBRK: case TIOCSSERIAL: return 0;
        }
    }
    return r;
}
