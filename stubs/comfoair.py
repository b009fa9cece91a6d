#!/usr/bin/env python3
"""Stand-in for the ventilation unit on its RS232 line; not the unit itself.

Opens a pseudo terminal, links its far end under each name given, and answers there:
- a command frame 07 F0 hi lo n data... cs 07 0F with the right checksum (0xAD plus hi, lo, n
  and the data, modulo 256) gets, in one write, the ACK 07 F3 and a reply frame of the same
  layout for command + 1 with the same data;
- a frame with a wrong checksum gets no answer, an ACK 07 F3 is taken silently;
- all other bytes are echoed back as they came.
Usage: comfoair.py LINK [LINK...]; it runs until it is stopped.
"""
import os
import select
import sys
import tty

START, STOP, ACK = b"\x07\xf0", b"\x07\x0f", b"\x07\xf3"
WAIT = 0.3  # seconds an unfinished frame waits for its rest before it counts as plain bytes


def checksum(body):
    return (0xAD + sum(body)) & 0xFF


def frame(cmd, data):
    body = bytes([cmd >> 8 & 0xFF, cmd & 0xFF, len(data)]) + data
    return START + body + bytes([checksum(body)]) + STOP


def answer(buf, stale):
    """Returns what to send for buf and the bytes held back for a frame not yet complete."""
    out, i = b"", 0
    while i < len(buf):
        rest = buf[i:]
        if rest.startswith(ACK):
            i += 2
            continue
        if rest.startswith(START) and len(rest) >= 5:
            end = rest[4] + 8
            if len(rest) >= end and rest[end - 2:end] == STOP:
                body = rest[2:end - 3]
                if checksum(body) == rest[end - 3]:
                    out += ACK + frame((body[0] << 8 | body[1]) + 1 & 0xFFFF, body[3:])
                i += end
                continue
            if len(rest) < end and not stale:
                break
        elif (rest == b"\x07" or rest.startswith(START)) and not stale:
            break
        out += rest[:1]
        i += 1
    return out, buf[i:]


def main(links):
    master, slave = os.openpty()
    tty.setraw(slave)
    for link in links:
        if os.path.lexists(link):
            os.remove(link)
        os.symlink(os.ttyname(slave), link)
    held = b""
    while True:
        ready, _, _ = select.select([master], [], [], WAIT if held else None)
        if ready:
            held += os.read(master, 4096)
        out, held = answer(held, not ready)
        if out:
            os.write(master, out)


if __name__ == "__main__":
    main(sys.argv[1:])
