#!/usr/bin/env python3
"""Stands in for the keypad panel: the device at the far end of the editor's serial cable (19200 8N1).

Run it on the far side of a pty, so the editor opens the near side like a COM port:
    socat pty,raw,echo=0,link=/dev/ttyUSB7 EXEC:"python3 panel.py IDENTITY REPLYLENGTH DUMPFILE"
IDENTITY is the panel's identity as hex bytes (e.g. 57-44-48-20-43-2D-50-31-31-32), REPLYLENGTH the number
of bytes it answers a READ request with, DUMPFILE where it writes each frame it stores (one line of hex
bytes per frame, in order).

The panel recognises the READ request (0A AA A0 17 0D FE 00 52 45 41 44 2D 45 40 ...), takes the frame
size from that request's length, and answers REPLYLENGTH bytes: its identity, 0x3F, then its stored
configuration (the frame that echoes its identity and 0x3F, taken after them), padded with FF (blank
memory) or cut to fit. Every later frame of that size is stored and acknowledged with 4F 4B ("OK").
Bytes reach it at the line rate of 19200 baud (10 bits a byte), so it answers a frame only once the
frame would have crossed the wire.
"""
import os
import select
import sys
import time

READ = bytes.fromhex("0A AA A0 17 0D FE 00 52 45 41 44 2D 45 40")
HEADER = 6          # 0A AA A0 17 0D F4: the frame header in front of the panel's own bytes
BYTE_TIME = 10 / 19200.0
QUIET = 0.02        # a pause this long ends the READ request

identity = bytes.fromhex(sys.argv[1].replace("-", " "))
reply_length = int(sys.argv[2])
dump = sys.argv[3]
stored = []
frame_size = 0
buf = b""
last = time.monotonic()
open(dump, "w").close()


def answer(data, size):
    time.sleep(size * BYTE_TIME)
    os.write(1, data)


def reply():
    config = b""
    for frame in stored:
        if frame[HEADER:HEADER + len(identity) + 1] == identity + b"\x3f":
            config = frame[HEADER + len(identity) + 1:]
    return (identity + b"\x3f" + config + b"\xff" * reply_length)[:reply_length]


while True:
    ready, _, _ = select.select([0], [], [], QUIET)
    if ready:
        data = os.read(0, 4096)
        if not data:
            break
        buf += data
        last = time.monotonic()
    start = buf.find(READ)
    if start > 0:
        buf = buf[start:]
    if start >= 0:
        if time.monotonic() - last >= QUIET:
            frame_size = len(buf)
            buf = b""
            answer(reply(), frame_size)
        continue
    if frame_size and len(buf) >= frame_size:
        frame, buf = buf[:frame_size], buf[frame_size:]
        stored.append(frame)
        with open(dump, "a") as f:
            f.write(" ".join("%02X" % b for b in frame) + "\n")
        answer(b"\x4f\x4b", frame_size)
    elif buf and not frame_size and time.monotonic() - last >= QUIET:
        buf = b""
