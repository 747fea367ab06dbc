#!/usr/bin/env python3
"""Stand-in for the air-conditioner unit (a device that can't be had here), not part of the tool.

It answers the tool's 4-byte frames [cmd, d1, d2, cs] (cs = ~(cmd + d1 + d2) & 0xFF) on the unit
side of a pseudo-terminal pair, always with [1, hi, lo, cs]. Its model name, table values and
EEPROM bytes come from a text file, read again whenever it changes:

    model SVC-DEMO-A1      # the name the tool reads from memory
    version 3              # reply to the version command (3 or more: V03 command codes)
    table 0x10 250         # table number, 16-bit value
    eeprom 0x20 0x11       # EEPROM address, byte

Usage: unit.py <unit side tty> <values file>
"""
import os
import sys

NAME_ADDRESS = 0x1000


def load(path, state):
    """Reads the values file into state when its modification time has changed."""
    try:
        mtime = os.stat(path).st_mtime
    except OSError:
        return
    if state.get('mtime') == mtime:
        return
    values = {'mtime': mtime, 'model': '', 'version': 3, 'table': {}, 'eeprom': {}}
    with open(path, encoding='utf-8') as f:
        for line in f:
            words = line.split('#')[0].split()
            if len(words) == 2 and words[0] in ('model', 'version'):
                values[words[0]] = words[1] if words[0] == 'model' else int(words[1], 0)
            elif len(words) == 3 and words[0] in ('table', 'eeprom'):
                values[words[0]][int(words[1], 0)] = int(words[2], 0) & 0xFFFF
    state.clear()
    state.update(values)


def answer(cmd, word, state):
    """The 16-bit reply word to one command."""
    v03 = state['version'] >= 3
    if cmd == 0:                                   # start
        return 0
    if cmd == 3:                                   # version
        return state['version'] << 8
    if cmd == (0x33 if v03 else 6):                # table read
        if word == 0x3F:
            return NAME_ADDRESS
        return state['table'].get(word, 0)
    if cmd == (0x3F if v03 else 1):                # memory read: two characters of the name
        name = state['model'].encode('utf-8')
        i = word - NAME_ADDRESS
        first = name[i] if 0 <= i < len(name) else 0
        second = name[i + 1] if 0 <= i + 1 < len(name) else 0
        return (second << 8) | first
    if cmd == (0x3C if v03 else 4):                # EEPROM read, address in the high byte
        return state['eeprom'].get(word >> 8, 0) & 0xFF
    if cmd == 0xF0 and v03:                        # EEPROM read, 16-bit address
        return state['eeprom'].get(word, 0) & 0xFF
    return 0


def main():
    tty, path = sys.argv[1], sys.argv[2]
    fd = os.open(tty, os.O_RDWR | os.O_NOCTTY)
    state = {}
    frame = b''
    while True:
        try:
            data = os.read(fd, 64)
        except OSError:                            # the pty pair has gone
            break
        if not data:
            break
        frame += data
        while len(frame) >= 4:
            cmd, d1, d2, cs = frame[:4]
            if (~(cmd + d1 + d2)) & 0xFF != cs:
                frame = frame[1:]                  # out of step: drop a byte and look again
                continue
            frame = frame[4:]
            load(path, state)
            word = answer(cmd, (d1 << 8) | d2, state)
            hi, lo = (word >> 8) & 0xFF, word & 0xFF
            os.write(fd, bytes([1, hi, lo, (~(1 + hi + lo)) & 0xFF]))


if __name__ == '__main__':
    main()
