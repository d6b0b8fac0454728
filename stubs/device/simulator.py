#!/usr/bin/env python3
"""Stand-in for the TIIE temperature transducer on its RS485 line (no device exists on these machines).

Opens a pseudo-terminal, prints its slave side's path on stdout, and answers on it the frames the
program sends: start byte, command, n, n payload bytes, CRC (CalcCRC over every byte before it), 0x80.
The program's frames start with 0xC8; answers start with the device address 0xD2. Commands: 0 identify, 2 and 21 read blocks 1 and 2,
1 and 11 write them, 104 status, 106 reset highest and lowest, 107 new password.
Bytes outside a frame and frames with a wrong CRC are skipped. Each frame received and sent is
logged on stderr. Start values come from the options (see --help).
"""
import argparse
import os
import pty
import select
import sys
import tty

START = 0xC8
ADDRESS = 0xD2
EQUIPMENT = 81


def calc_crc(data):
    """8-bit CRC, bits shifted in from the low end, feedback 0x8C (the program's CalcCRC)."""
    crc = 0
    for byte in data:
        for shift in range(8):
            feedback = ((byte >> shift) & 1) ^ (crc & 1)
            crc >>= 1
            if feedback:
                crc ^= 0x8C
    return crc


def low_high(value):
    return [value & 0xFF, (value >> 8) & 0xFF]


def tenths(text, bias):
    return int(round(float(text) * 10)) + bias


class Transducer:
    def __init__(self, o):
        self.serial = o.serial
        self.calibration = [int(part) for part in o.calibration.split('/')]
        self.firmware = [int(part) for part in o.firmware.split('.')]
        # block 1: sensor offset (tenths + 1000), current offset (thousandths + 1000),
        # range minimum and maximum (tenths + 2000), password
        self.block1 = [tenths(o.sensor_offset, 1000), int(round(float(o.current_offset) * 1000)) + 1000,
                       tenths(o.range_min, 2000), tenths(o.range_max, 2000), o.password]
        # block 2: output type, speed, address, protocol (bit 0: 1 Modbus), parity, protection (bit 0: 1 on)
        self.block2 = [o.output, o.speed, o.address, o.protocol, o.parity, o.protection]
        self.highest = tenths(o.highest, 2000)
        self.lowest = tenths(o.lowest, 2000)
        self.current = tenths(o.current, 2000)
        self.faults = o.faults

    def answer(self, command, payload):
        """The answer payload for a request, or None for a command the device does not know."""
        if command == 0:
            return [EQUIPMENT] + [(self.serial >> s) & 0xFF for s in (16, 8, 0)] + self.calibration + self.firmware
        if command == 2:
            return [b for field in self.block1 for b in low_high(field)]
        if command == 21:
            return list(self.block2)
        if command == 1 and len(payload) == 10:
            self.block1 = [payload[i] | payload[i + 1] << 8 for i in range(0, 10, 2)]
            return [0]
        if command == 11 and len(payload) == 6:
            self.block2 = list(payload)
            return [0]
        if command == 104:
            return ([0, EQUIPMENT, self.firmware[1], self.firmware[0]] + low_high(self.highest) + low_high(self.lowest)
                    + low_high(self.faults) + low_high(self.current))
        if command == 106:
            self.highest = self.lowest = self.current
            return [0]
        if command == 107 and len(payload) == 3:
            self.block1[4] = payload[1] << 8 | payload[2]
            return [EQUIPMENT, payload[1], payload[2]]
        return None


def frames(buffer):
    """Takes whole valid frames off the front of buffer (a bytearray), skipping anything else."""
    while buffer:
        if buffer[0] != START:
            del buffer[0]
            continue
        if len(buffer) < 3:
            return
        size = buffer[2] + 5
        if len(buffer) < size:
            return
        frame = bytes(buffer[:size])
        if frame[-1] == 0x80 and calc_crc(frame[:-2]) == frame[-2]:
            del buffer[:size]
            yield frame
        else:
            del buffer[0]


def log(direction, frame):
    print('device %s %s' % (direction, ' '.join('%02X' % b for b in frame)), file=sys.stderr, flush=True)


def main():
    p = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    p.add_argument('--serial', type=int, default=123456, help='serial number (24 bits)')
    p.add_argument('--calibration', default='5/3/24', help='calibration date d/m/yy')
    p.add_argument('--firmware', default='2.1', help='firmware version major.minor')
    p.add_argument('--sensor-offset', default='0.5', help='sensor offset in degrees')
    p.add_argument('--current-offset', default='0.010', help='current output offset in mA')
    p.add_argument('--range-min', default='0.0', help='range minimum in degrees')
    p.add_argument('--range-max', default='100.0', help='range maximum in degrees')
    p.add_argument('--password', type=int, default=1807)
    p.add_argument('--output', type=int, default=4, help='output type index 0..4 (4: 4 to 20 mA)')
    p.add_argument('--speed', type=int, default=3, help='speed index 0..6 (3: 9600 bps)')
    p.add_argument('--address', type=int, default=1)
    p.add_argument('--protocol', type=int, default=1, help='1 Modbus, 0 DNP')
    p.add_argument('--parity', type=int, default=0, help='0 none, 1 even, 2 odd')
    p.add_argument('--protection', type=int, default=0, help='1 on, 0 off')
    p.add_argument('--highest', default='35.2', help='highest temperature')
    p.add_argument('--lowest', default='18.4', help='lowest temperature')
    p.add_argument('--current', default='25.3', help='current temperature')
    p.add_argument('--faults', type=int, default=16, help='fault bits (bit 0 reading failure, 1 short to GND, '
                   '2 short to VCC, 3 short, 4 open, 6 RTD chip setup)')
    device = Transducer(p.parse_args())

    master, slave = pty.openpty()
    tty.setraw(slave)
    print(os.ttyname(slave), flush=True)
    buffer = bytearray()
    while True:
        select.select([master], [], [])
        buffer += os.read(master, 4096)
        for frame in frames(buffer):
            log('<', frame)
            payload = device.answer(frame[1], list(frame[3:-2]))
            if payload is None:
                continue
            out = [ADDRESS, frame[1], len(payload)] + payload
            out = bytes(out + [calc_crc(out), 0x80])
            log('>', out)
            os.write(master, out)


if __name__ == '__main__':
    main()
