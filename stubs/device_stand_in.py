#!/usr/bin/env python3
"""Stand-in for the tracking device on the far end of the serial line (the real device is a
host these machines lack). It opens its end of a socat pty pair, decodes the programmer's Enet3
frames and answers from its own state: version, parameter table, firmware packets (checked by
CRC and hardware type), ACKs; once a session it sends one logger event of its own and reports
whether the programmer acknowledged it. It prints each command it got and what it answered."""
import argparse, os, select, sys, termios, time, tty

REPLY_HEADER = bytes([0x00, 0x30, 0x03, 0x63, 0x00])
EVENT_HEADER = bytes([0x00, 0x30, 0xAA, 0xBB, 0xCC])
ACK_FRAME = bytes([0x3C, 0xFF, 0xFF, 0xFF, 0x3E])
TEXT_ESCAPES = {1: 0x0D, 2: 0x0A, 3: 0x00, 4: 0x11, 5: 0x13, 0x10: 0x10}
HARDWARE_VALIDATION, START_DFU = 5, 4
DFU_SUCCESS, DFU_INVALID_CRC, DFU_UNMATCH_HARDWARE = 0, 6, 9


def log(text):
    print(time.strftime("%H:%M:%S"), text, flush=True)


def frame(payload):
    """3C, payload and byte-sum checksum with 3C/3E/10 escaped as 10 01/10 02/10 10, 3E."""
    body = bytearray()
    for b in payload + bytes([sum(payload) & 0xFF]):
        body += {0x3C: b"\x10\x01", 0x3E: b"\x10\x02", 0x10: b"\x10\x10"}.get(b, bytes([b]))
    return b"\x3C" + bytes(body) + b"\x3E"


def crc16(data):
    """The firmware packets' CRC: 0x1021 shifted right, starting at 0xFFFF."""
    crc = 0xFFFF
    for value in data:
        for _ in range(8):
            crc = (crc >> 1) ^ 0x1021 if (crc ^ value) & 1 else crc >> 1
            value >>= 1
    return crc


class Decoder:
    """Turns the byte stream into frame payloads, checking the checksum as the programmer does."""

    def __init__(self):
        self.buffer, self.inside, self.escape = bytearray(), False, False

    def feed(self, data):
        for b in data:
            if b == 0x3C:
                self.buffer, self.inside, self.escape = bytearray(), True, False
            elif self.inside and b == 0x3E:
                self.inside, payload = False, self.buffer
                start = 1 if payload[:1] == b"\xFF" else 0
                if len(payload) > 2 and sum(payload[start:-1]) & 0xFF == payload[-1]:
                    yield bytes(payload[:-1])
                else:
                    log("bad frame checksum: " + payload.hex())
            elif self.inside and self.escape:
                self.escape = False
                self.buffer.append({1: 0x3C, 2: 0x3E, 0x10: 0x10}.get(b, b))
            elif self.inside and b == 0x10:
                self.escape = True
            elif self.inside:
                self.buffer.append(b)


def parse_text_command(data):
    """'$SRV<imei>,<type>,<ref>[,data]*<checksum>\\r\\n' with Commands_Builder's escapes undone;
    returns the fields, or None when the checksum does not match."""
    text, i = bytearray(), 1
    while i < len(data):
        b = data[i]
        if b == 0x10 and i + 1 < len(data):
            text.append(TEXT_ESCAPES.get(data[i + 1], data[i + 1]))
            i += 2
        elif b in b"$*" and data[i + 1:i + 2] == bytes([b]):
            text.append(b)
            i += 2
        elif b == ord("*"):
            checksum = data[i + 1:i + 3].decode("latin-1")
            if "%02X" % (sum(text) & 0xFF) != checksum:
                log("bad command checksum %s in %r" % (checksum, bytes(data)))
                return None
            return text.decode("latin-1").split(",")
        else:
            text.append(b)
            i += 1
    return None


class Device:
    def __init__(self, options, port):
        self.options, self.port = options, port
        self.parameters = {int(k): v for k, v in (p.split("=", 1) for p in options.parameter)}
        self.commands_answered = 0
        self.last_command_time = 0.0
        self.event_reference = 500
        self.event_state = None
        self.event_sent_time = 0.0
        self.version_report_due = None

    def send(self, data, what):
        os.write(self.port, data)
        log("  answered: " + what)

    def reply(self, text):
        self.send(frame(REPLY_HEADER + text.encode("latin-1")), text)

    def version_text(self):
        o = self.options
        sw, hw = o.version.split("."), o.hardware.split(".")
        return "1,%s,%s,%s,%s,%d,%s,%s,%s,%d" % (sw[0], sw[1], hw[0], hw[1], o.modules, o.mac, o.modem, o.sim, o.hardware_type)

    def on_frame(self, payload):
        if payload == b"\xFF\xFF":
            log("got ACK frame")
            if self.event_state == "sent":
                self.event_state = "ack frame"
            return
        if payload[:4] == b"\x00\x30\x55\x63":
            self.on_firmware_packet(payload[4:])
        elif payload[:4] == b"\x00\x30\x03\x63":
            fields = parse_text_command(payload[4:])
            if fields:
                self.on_command(fields)
        else:
            log("unknown frame: " + payload.hex())

    def silent(self, what):
        if self.options.mute_after is not None and self.commands_answered >= self.options.mute_after:
            log("got %s: not answering (muted)" % what)
            return True
        self.commands_answered += 1
        return False

    def on_command(self, fields):
        message_type, reference, data = int(fields[1]), fields[2], fields[3:]
        log("got command %02d ref %s data %s" % (message_type, reference, ",".join(data)))
        if message_type == 2:
            if self.event_state == "ack frame" and data[:1] == [str(self.event_reference)]:
                log("logger event %d acknowledged" % self.event_reference)
                self.event_state = None
            return
        if self.silent("command %02d" % message_type):
            return
        new_session = time.time() - self.last_command_time > self.options.session_gap
        self.last_command_time = time.time()
        if message_type == 1:
            self.reply(self.version_text())
        elif message_type == 3:
            parameter_id = int(data[0])
            self.reply("3,%d,%s" % (parameter_id, self.parameters.get(parameter_id, "")))
        elif message_type == 4:
            parameter_id = int(data[0])
            self.parameters[parameter_id] = ",".join(data[1:])
            self.reply("4,1,%d" % parameter_id)
        elif message_type in (5, 103, 112):
            self.reply("2,%s,1" % reference)
        elif message_type in (198, 199):
            self.send(ACK_FRAME, "ACK frame")
        else:
            self.reply("2,%s,0" % reference)
        if new_session:
            self.send_logger_event()

    def on_firmware_packet(self, packet):
        if self.silent("firmware packet"):
            return
        self.last_command_time = time.time()
        packet_type, address = packet[0], int.from_bytes(packet[1:5], "big")
        length, crc, data = int.from_bytes(packet[5:7], "big"), int.from_bytes(packet[7:9], "big"), packet[9:]
        result = DFU_SUCCESS
        if crc16(data) != crc or len(data) != length:
            result = DFU_INVALID_CRC
        elif packet_type == HARDWARE_VALIDATION and data[0] != self.options.hardware_type:
            result = DFU_UNMATCH_HARDWARE
        log("got firmware packet type %d address 0x%X length %d" % (packet_type, address, length))
        self.send(frame(REPLY_HEADER + bytes([2, result])), "firmware packet result %d" % result)
        if packet_type == START_DFU and result == DFU_SUCCESS:
            self.version_report_due = time.time() + self.options.update_seconds

    def send_logger_event(self):
        self.event_reference += 1
        text = "$SLU%s,6,%d,0,%s,1,%s,1,0,0,32.085300,34.781800,90,8,-70,1,1234,56789,4.1,3.9" % (
            self.options.imei, self.event_reference, time.strftime("%y%m%d%H%M%S"), time.strftime("%y%m%d%H%M%S"))
        text += "*%02X\r\n" % (sum(text[1:].encode()) & 0xFF)
        self.send(frame(EVENT_HEADER + text.encode()), "logger event %d (location report)" % self.event_reference)
        self.event_state, self.event_sent_time = "sent", time.time()

    def on_idle(self):
        if self.version_report_due and time.time() >= self.version_report_due:
            self.version_report_due = None
            log("firmware update done, reporting the version")
            self.reply(self.version_text())
        if self.event_state and time.time() - self.event_sent_time > 5:
            log("logger event %d NOT acknowledged" % self.event_reference)
            self.event_state = None


def main():
    parser = argparse.ArgumentParser(description=__doc__)
    parser.add_argument("tty", help="this device's end of the pty pair")
    parser.add_argument("--imei", default="123456789")
    parser.add_argument("--version", default="3.2", help="software version major.minor")
    parser.add_argument("--hardware", default="1.0", help="hardware version major.minor")
    parser.add_argument("--hardware-type", type=int, default=7)
    parser.add_argument("--modules", type=int, default=7, help="active modules bitmask")
    parser.add_argument("--mac", default="C0:FF:EE:00:00:01")
    parser.add_argument("--modem", default="BG95")
    parser.add_argument("--sim", default="8997201")
    parser.add_argument("--parameter", action="append", default=[], metavar="ID=VALUE", help="starting parameter")
    parser.add_argument("--mute-after", type=int, help="stop answering after this many commands")
    parser.add_argument("--update-seconds", type=float, default=1.0, help="time a firmware update takes")
    parser.add_argument("--session-gap", type=float, default=3.0, help="quiet seconds that start a new session")
    options = parser.parse_args()

    port = os.open(options.tty, os.O_RDWR | os.O_NOCTTY)
    tty.setraw(port)
    device, decoder = Device(options, port), Decoder()
    log("device stand-in on %s, version %s, hardware type %d" % (options.tty, options.version, options.hardware_type))
    while True:
        ready, _, _ = select.select([port], [], [], 0.1)
        if ready:
            try:
                data = os.read(port, 4096)
            except OSError:
                data = b""
            if not data:
                time.sleep(0.1)
            for payload in decoder.feed(data):
                device.on_frame(payload)
        device.on_idle()


if __name__ == "__main__":
    main()
