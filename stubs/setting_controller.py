#!/usr/bin/env python3
"""Stand-in for the setting controller and the LED driver (DUT) plugged into it.

The real controller is a USB serial device that relays each 8-byte request to the DUT and sends back
its own echo of the request followed by the DUT's 8-byte answer. This script makes a pseudo-terminal,
links it as a serial device name that the program scans (/dev/ttyUSB<n>), and answers the frames from
a DUT memory built out of a JSON data file: reads return what is stored, writes change it.
Each frame received and sent is printed.

  --link PATH    device link to create (default /dev/ttyUSB0)
  --data FILE    the DUT's data file (default dut.json beside this script)
  --type NAME    the DUT's type name (default: the data file's)
  --uv           UV ballast profile: the DUT answers address and value low byte first
  --no-dut       start with no DUT attached (only the controller's echo comes back)
SIGUSR1 attaches or detaches the DUT. The jump-to-boot frame (55 45 85 85 45) puts the controller in
boot mode: it answers nothing more until restarted.
"""
import argparse
import json
import os
import select
import signal
import sys
import tty

E_ADDR, E_DATA = 21, 22


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def frame(cmd, a, v):
    body = bytes([0x7E, cmd, (a >> 8) & 0xFF, a & 0xFF, (v >> 8) & 0xFF, v & 0xFF])
    c = crc16(body)
    return body + bytes([c & 0xFF, c >> 8])


def text_words(text, length, pad):
    """Two characters a word, first in the high byte; padded to length bytes."""
    raw = text.encode('ascii')[:length].ljust(length, pad)
    return [(raw[i] << 8) | raw[i + 1] for i in range(0, length, 2)]


class Dut:
    def __init__(self, data, type_name, uv):
        self.uv = uv
        self.limits = {p['register']: (p['min'], p['max']) for p in data['params']}
        self.regs = {int(k): v for k, v in data['registers'].items()}
        for p in data['params']:
            self.regs[p['register']] = p['default']
        zones = data['temperature_zones']
        table = self.regs[14]
        for i, z in enumerate(zones):
            self.regs[table + 2 * i], self.regs[table + 2 * i + 1] = z['low'], z['high']
            base = table + 2 * len(zones) + 2 * i
            self.regs[base], self.regs[base + 1] = z['runtime_s'] >> 16, z['runtime_s'] & 0xFFFF
        self.regs[13] = len(zones)
        self.name = (type_name or data['type_name']).encode('ascii')[:24].ljust(24, b'#')
        menu = [0x5A, 0xA5, 0, 0, 0, 0, 0, 0, 0, 0]
        for p in data['params']:
            menu += [p['register'], 10]
            for v in (p['default'], p['min'], p['max'], 0):
                menu += [v >> 8, v & 0xFF]
        menu[5], menu[7] = len(menu), len(data['params'])
        self.menu = bytes(menu)
        self.eeprom = {}
        curve = data['custom_curve']
        for i in range(16):
            self.eeprom[0x40B0 + 2 * i] = (curve[2 * i] << 8) | curve[2 * i + 1]
        for i, w in enumerate(text_words(data['snid'], 48, b' ')):
            self.eeprom[0x40D0 + 2 * i] = w
        t = data['em_time_s']
        self.eeprom[0x4400] = t >> 8
        self.eeprom[0x4402] = ((t & 0xFF) << 8) | data['em_cycles']
        uvwords = data['uv_parameters'] + text_words(data['uv_driver_type'], 8, b' ') + [data['uv_version']]
        for i, w in enumerate(uvwords):
            self.eeprom[0x0100 + 2 * i] = w

    def answer(self, cmd, a, v):
        """The DUT's (ack, address, value) for one request."""
        if cmd == 0x03:
            if a not in self.regs:
                return 0x8F, E_ADDR, 0
            return cmd | 0x80, a, self.regs[a]
        if cmd == 0x06:
            if a not in self.regs:
                return 0x8F, E_ADDR, 0
            lo, hi = self.limits.get(a, (0, 0xFFFF))
            if not lo <= v <= hi and not (v == 0 and a in (7, 16)):
                return 0x8F, E_DATA, 0
            self.regs[a] = v
            return cmd | 0x80, a, self.regs[a]
        if cmd in (0x23, 0x33):
            data = self.name if cmd == 0x23 else self.menu
            if a + 1 >= len(data):
                return 0x8F, E_ADDR, 0
            return cmd | 0x80, a, (data[a] << 8) | data[a + 1]
        if cmd == 0x63:
            return cmd | 0x80, a, self.eeprom.get(a, 0xFFFF)
        if cmd == 0x59:
            self.eeprom[a] = v
            return cmd | 0x80, a, self.eeprom[a]
        return 0x8F, E_ADDR, 0

    def reply(self, cmd, a, v):
        ack, a, v = self.answer(cmd, a, v)
        if self.uv:
            a, v = ((a & 0xFF) << 8) | (a >> 8), ((v & 0xFF) << 8) | (v >> 8)
        return frame(ack, a, v)


def hexs(b):
    return ' '.join('%02X' % x for x in b)


def main():
    ap = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    ap.add_argument('--link', default='/dev/ttyUSB0')
    ap.add_argument('--data', default=os.path.join(os.path.dirname(os.path.abspath(__file__)), 'dut.json'))
    ap.add_argument('--type', default=None)
    ap.add_argument('--uv', action='store_true')
    ap.add_argument('--no-dut', action='store_true')
    args = ap.parse_args()
    with open(args.data) as f:
        dut = Dut(json.load(f), args.type, args.uv)
    state = {'attached': not args.no_dut, 'boot': False}

    def toggle(signum, _frame):
        state['attached'] = not state['attached']
        print('DUT', 'attached' if state['attached'] else 'detached', flush=True)

    def stop(signum, _frame):
        raise SystemExit(0)

    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.link):
        os.remove(args.link)
    os.symlink(os.ttyname(slave), args.link)
    signal.signal(signal.SIGUSR1, toggle)
    signal.signal(signal.SIGTERM, stop)
    print('setting controller on', args.link, '->', os.ttyname(slave), '| DUT', 'attached' if state['attached'] else 'detached', flush=True)
    buf = b''
    try:
        while True:
            if not select.select([master], [], [], 0.5)[0]:
                continue
            buf += os.read(master, 256)
            while len(buf) >= 8:
                if buf[0] != 0x7E:
                    buf = buf[1:]
                    continue
                req, rest = buf[:8], buf[8:]
                if crc16(req[:6]) != req[6] | (req[7] << 8):
                    buf = buf[1:]
                    continue
                buf = rest
                print('rx', hexs(req), flush=True)
                if state['boot']:
                    continue
                cmd, a, v = req[1], (req[2] << 8) | req[3], (req[4] << 8) | req[5]
                if cmd == 0x55 and req[2:6] == bytes([0x45, 0x85, 0x85, 0x45]):
                    state['boot'] = True
                    print('jump to boot loader: boot mode', flush=True)
                    continue
                out = req
                if cmd != 0x35 and state['attached']:
                    out += dut.reply(cmd, a, v)
                os.write(master, out)
                print('tx', hexs(out), flush=True)
    finally:
        if os.path.islink(args.link):
            os.remove(args.link)


if __name__ == '__main__':
    sys.exit(main())
