#!/usr/bin/env python3
"""Stand-in for a serial barcode scanner on a pseudo-terminal.

Usage: scaner.py LINK
LINK is where the pty's slave is linked (typed as the scanner's port in the program).
Each line read on standard input is sent as one scanned code followed by CR.
"""
import os
import sys

from kkm import open_link


def main():
    link = sys.argv[1]
    master = open_link(link)
    print('Scanner on', link, flush=True)
    for line in sys.stdin:
        code = line.strip()
        if code:
            os.write(master, code.encode('ascii') + b'\r')


if __name__ == '__main__':
    main()
