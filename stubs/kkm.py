#!/usr/bin/env python3
"""Stand-in for the cash register (KKM): serves its memory over a pseudo-terminal.

Usage: kkm.py LINK [IMAGE]
LINK is where the pty's slave is linked (typed as the register's port in the program);
IMAGE, if given, is a raw memory image (file offset = address), loaded at start and saved
after every write. Unwritten memory is 0xFF.

Every command starts with an 11-byte header: A1, op (00 read, 01 write), 00, length,
address high, address low, F0, 00, 00, 00, check = 0xFF - sum(bytes 0-9) mod 256.
Read: the answer is the header, `length` bytes of memory, their sum mod 256.
Write: header, `length` data bytes, their sum mod 256; the answer is the header.
A command with a wrong check byte or data sum gets no answer.
"""
import os
import sys
import tty

SIZE = 0x10000


def open_link(link):
    """Opens a raw pty, links its slave at `link` and returns the master (the slave stays open)."""
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    return master


def main():
    link = sys.argv[1]
    image = sys.argv[2] if len(sys.argv) > 2 else None
    mem = bytearray(b'\xff' * SIZE)
    if image and os.path.exists(image):
        data = open(image, 'rb').read()[:SIZE]
        mem[:len(data)] = data

    master = open_link(link)
    print('KKM on', link, flush=True)

    buf = bytearray()
    while True:
        buf += os.read(master, 4096)
        while len(buf) >= 11:
            if buf[0] != 0xA1:
                del buf[0]
                continue
            head = bytes(buf[:11])
            if (0xFF - sum(head[:10])) & 0xFF != head[10]:
                del buf[0]
                continue
            op, length, addr = head[1], head[3], head[4] << 8 | head[5]
            if op == 0:
                del buf[:11]
                data = bytes(mem[addr:addr + length])
                os.write(master, head + data + bytes([sum(data) & 0xFF]))
            elif op == 1:
                if len(buf) < 12 + length:
                    break
                data = bytes(buf[11:11 + length])
                check = buf[11 + length]
                del buf[:12 + length]
                if sum(data) & 0xFF != check:
                    continue
                mem[addr:addr + length] = data
                if image:
                    with open(image, 'wb') as f:
                        f.write(mem)
                os.write(master, head)
            else:
                del buf[0]


if __name__ == '__main__':
    main()
