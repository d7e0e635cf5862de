#!/usr/bin/env python3
# Stands in for the motor board on the serial port. A socat pty pair, program side at the link
# given as argument or $BOARD_LINK (default /tmp/ttyBOARD); each time the program opens it, the
# board streams 55, the marker 00 00 06 92, 01, then every 10 ms a 22-byte record: the sample
# 10000*sin(2*pi*n/100) as big-endian int16, then 20 bytes (the record number n ten times, uint16).
import ctypes, math, os, select, struct, subprocess, sys
if sys.argv[1:] == ['--stream']:
    try:
        os.write(1, bytes.fromhex('55 00 00 06 92 01'))
        n = 0
        while True:
            os.write(1, struct.pack('>h10H', round(10000 * math.sin(2 * math.pi * n / 100)), *[n & 0xFFFF] * 10))
            n += 1
            if select.select([0], [], [], 0.01)[0] and not os.read(0, 99):
                sys.exit()  # socat saw the program close the port
    except OSError:
        sys.exit()
link = sys.argv[1] if len(sys.argv) > 1 else os.environ.get('BOARD_LINK', '/tmp/ttyBOARD')
try:
    while True:  # one socat per opening; socat gets SIGTERM (and removes the link) when the board ends
        subprocess.Popen(['socat', 'PTY,link=' + link + ',raw,echo=0,wait-slave,pty-interval=0.01',
                          'EXEC:' + sys.executable + ' ' + os.path.abspath(__file__) + ' --stream'],
                         preexec_fn=lambda: ctypes.CDLL(None).prctl(1, 15)).wait()
except KeyboardInterrupt:
    pass
