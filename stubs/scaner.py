#!/usr/bin/env python3
"""Stand-in for a serial barcode scanner on a pseudo-terminal.

Usage: scaner.py LINK
LINK is where the pty's slave is linked (typed as the scanner's port in the program).
Each line read on standard input is sent as one scanned code followed by CR.
"""
import os
import sys
import tty


def main():
    link = sys.argv[1]
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print('Scanner on', link, flush=True)
    for line in sys.stdin:
        code = line.strip()
        if code:
            os.write(master, code.encode('ascii') + b'\r')


if __name__ == '__main__':
    main()
