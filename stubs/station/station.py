#!/usr/bin/env python3
"""Stand-in for the station (the push-button unit) on its USB serial line.

No station exists here, so this program plays one. It opens a pseudo-terminal and publishes it as
a link named COM<n>, the only kind of port name the library accepts (the FTD2XX_NET stand-in lists
such links as FTDI devices), and answers the station's console on it: each received line is
echoed, replies are lines closed by a "< Return: n >" line, then the prompt "# > ". A folder is
the station's memory and every command works on the files in it; the clock, password and rset
settings live in this process like the unit's RTC and RAM. Like the firmware, it keeps a permanent
log logperm.bin in the memory, starting a new one when it is missing at start and after memformat.

  python3 stubs/station/station.py --dir MEMORY [--link-dir DIR] [--port COM5]
      [--appversion "V(G)7.3 B12"] [--password PW] [--files STARTING_FOLDER]
      [--boot-prompt TEXT] [--hang-after LINE]

--boot-prompt is the prompt the bootloader gives (default "# > "); --hang-after makes the unit
hang once it has answered that line: it sends nothing more.

The link path is printed on stdout once the line is ready, then "Playing NAME" for each file
played ("Playing tone N" for a test tone) and "Starting application" each time the application starts by itself after a reboot.
Mono opens the link only with LD_PRELOAD=stubs/station/ptyioctl.so (see ptyioctl.c).
"""
import argparse
import binascii
import datetime
import os
import pty
import re
import select
import shutil
import signal
import struct
import sys
import time
import tty
import wave
import xml.etree.ElementTree as ET

PROMPT = "# > "
# The library's Connect takes a line with this prefix as the bootloader banner.
BANNER = "Campbell bootloader "
# A flashed image brings its own version when it holds one.
IMAGE_VERSION = re.compile(rb"V\([A-Za-z]+\)[0-9]+\.[0-9]+ B[0-9]+")


def ok(*lines, code=0):
    return "".join(line + "\n" for line in lines) + "< Return: %d >\n" % code + PROMPT


def fail(*lines):
    return ok(*lines, code=-1)


def keep_permanent_log(memory):
    """The firmware keeps logperm.bin, its lifetime counters: a new one when it is missing."""
    path = os.path.join(memory, "logperm.bin")
    if not os.path.exists(path):
        with open(path, "wb") as f:
            # Header words (type 1 = permanent, entries from byte 12, one entry), then 12 counters.
            f.write(struct.pack("<6H", 1, 12, 0, 1, 0, 0) + bytes(48))


class Station:
    def __init__(self, fd, memory, appversion, password, boot_prompt=PROMPT, hang_after=None):
        self.fd, self.memory = fd, memory
        self.boot_prompt, self.hang_after, self.hung = boot_prompt, hang_after, False
        self.app, self.boot, self.password = appversion, "V2.0", password
        self.clock = datetime.timedelta()  # RTC minus host clock
        self.saved = {"hp": "0", "id": "0"}  # written by "rset wr", back after a reboot
        self.settings = dict(self.saved)
        self.state = "cmd"  # cmd, put, reset, key (bootloader waits for a key), pass
        self.line = b""
        self.put = None  # (name, data) while a file comes in
        self.timer = None  # (when, what) for output that follows after a pause

    def send(self, text):
        if self.hung:
            return
        # Gives up on what the other end does not read within 5 s, like a port nobody has open.
        data, end = text.encode("latin-1", "replace"), time.monotonic() + 5
        while data and time.monotonic() < end:
            if select.select([], [self.fd], [], 0.1)[1]:
                data = data[os.write(self.fd, data):]

    def later(self, seconds, what):
        self.timer = (time.monotonic() + seconds, what)

    def feed(self, data):
        for b in data:
            if b == 3:  # Ctrl+C stops whatever runs
                self.state, self.line, self.put, self.timer = "cmd", b"", None, None
                self.send("^C\n" + PROMPT)
            elif b in (0x11, 0x13) or self.state == "reset":  # XON/XOFF; input lost while resetting
                pass
            elif self.state == "key":
                self.timer = None
                self.state = "pass" if self.password else "cmd"
                self.send("Autoboot stopped\n" + ("Enter Password\n" if self.password else "Bootloader ready\n") + self.boot_prompt)
            elif b == 10:
                line, self.line = self.line.decode("latin-1"), b""
                self.send(line + "\n" + self.answer(line))
                self.hung = self.hung or line == self.hang_after
            elif b != 13:
                self.line += bytes([b])

    def answer(self, line):
        if self.state == "put":
            try:
                data = binascii.a2b_uu(line)
            except binascii.Error:
                self.state, self.put = "cmd", None
                return fail("Error: bad data line")
            if data:
                self.put[1].extend(data)
                return ""
            with open(self.path(self.put[0]), "wb") as f:
                f.write(self.put[1])
            self.state, self.put = "cmd", None
            return ok()
        if self.state == "pass":
            self.state = "cmd"
            return "OK\nBootloader ready\n" + self.boot_prompt if line == self.password else "Wrong password\nStarting application\n" + PROMPT
        words = line.split()
        if not words:
            return PROMPT
        command = getattr(self, "cmd_" + words[0], None)
        if command is None:
            return fail("Command not found")
        try:
            return command(*words[1:])
        except FileNotFoundError:
            return fail("File not found")
        except (TypeError, ValueError, OSError, ET.ParseError) as e:
            return fail("Error: %s" % e)

    def path(self, name):
        if not name or "/" in name or name in (".", ".."):
            raise ValueError("bad file name")
        return os.path.join(self.memory, name)

    def files(self):
        return sorted(n for n in os.listdir(self.memory) if os.path.isfile(self.path(n)))

    def catalogue(self, name="audio.xml"):
        root = ET.parse(self.path(name)).getroot()
        return {a.get("name"): a.get("fullname") for a in root.iter("Audio")}

    def cmd_cat(self, name):
        with open(self.path(name), "rb") as f:
            text = f.read().decode("latin-1").replace("\r\n", "\n")
        # Shown as a terminal would: control bytes other than line ends and tabs become dots.
        return ok(*"".join(c if c in "\n\t" or " " <= c < "\x7f" else "." for c in text).splitlines())

    def cmd_get(self, name):
        try:
            with open(self.path(name), "rb") as f:
                data = f.read()
        except FileNotFoundError:
            return "File not found\n" + PROMPT
        return ok(*[binascii.b2a_uu(data[i:i + 45], backtick=True).decode().rstrip("\n") for i in range(0, len(data), 45)], "`")

    def cmd_put(self, name):
        self.path(name)
        self.state, self.put = "put", (name, bytearray())
        return ""

    def cmd_rm(self, name):
        try:
            os.remove(self.path(name))
        except FileNotFoundError:
            return fail()
        return ok()

    def cmd_ls(self):
        rows = []
        for n in self.files():
            st = os.stat(self.path(n))
            rows.append("%s|%d|%s" % (n, st.st_size, time.strftime("%m/%d/%Y %H:%M:%S", time.localtime(st.st_mtime))))
        used = sum(os.path.getsize(self.path(n)) for n in self.files())
        return ok("Station memory", "Files: %d" % len(rows), "Bytes: %d" % used, "-" * 30, "Name|Size|Modified", *rows)

    def cmd_memformat(self):
        for n in self.files():
            os.remove(self.path(n))
        keep_permanent_log(self.memory)
        return "Format file system [y]:  y\nFormatting...\n< Return: Format done.  >\n" + PROMPT

    def cmd_date(self, *fields):
        if not fields:
            return ok((datetime.datetime.now() + self.clock).strftime("%m/%d/%Y %H:%M:%S"))
        v = [int(x) for x in fields]
        if len(v) == 7 and 1 <= v[2] <= 7:  # month day weekday year hours minutes seconds
            del v[2]
        elif len(v) != 6:  # the older form has no weekday
            raise ValueError("date M D [W] YY h m s")
        self.clock = datetime.datetime(2000 + v[2], v[0], v[1], v[3], v[4], v[5]) - datetime.datetime.now()
        return ok()

    def cmd_appversion(self):
        return ok(self.app)

    def cmd_hprof(self):
        m = re.search(r"V(\([^)]*\))?([0-9]+)", self.app)
        if not m or int(m.group(2)) < 7:  # older firmware keeps the profile in hprof.txt only
            return fail("Command not found")
        return ok(self.settings["hp"])

    def cmd_rset(self, key, value=None):
        if key == "wr":
            self.saved = dict(self.settings)
        elif key not in self.settings:
            return fail("Err: unknown setting " + key)
        elif value is None:
            return ok("OK " + self.settings[key])
        else:
            self.settings[key] = value
        return ok("OK")

    def cmd_reboot(self):
        self.state, self.settings = "reset", dict(self.saved)
        self.later(0.2, self.bootloader)
        return "\n"  # the line end the unit gives as it resets

    def bootloader(self):
        self.state = "key"
        self.later(1.0, self.autoboot)
        self.send(BANNER + self.boot + "\n")

    def autoboot(self):
        self.state = "cmd"
        print("Starting application", flush=True)
        self.send("Starting application\n" + PROMPT)

    def cmd_password(self, password=""):
        self.password = password  # none given clears it
        return ok("OK")

    def cmd_usbspeed(self, speed):
        if int(speed) <= 0:
            raise ValueError("bad speed")
        with open(self.path("usbcom.txt"), "w") as f:
            f.write(speed + "\n")
        return ok("USB speed %s saved, reconnect at that speed" % speed)

    def flash(self, name, part):
        with open(self.path(name), "rb") as f:
            m = IMAGE_VERSION.search(f.read())
        if m:
            setattr(self, part, m.group().decode())
        return ok()

    def cmd_flashapp(self, name):
        return self.flash(name, "app")

    def cmd_flashboot(self, name):
        return self.flash(name, "boot")

    def cmd_play(self, name, volume=None):
        if name == "tone":  # "play tone N": a half-second test tone at level N, read with a point only
            float(volume)
            print("Playing tone " + volume, flush=True)
            return self.playing(0.5, "Playing tone " + volume)
        if not os.path.isfile(self.path(name)):  # a stored file plays as it is, a slot name through audio.xml
            try:
                name = self.catalogue().get(name) or name
            except (OSError, ET.ParseError):
                pass
        try:
            with wave.open(self.path(name)) as w:
                seconds = min(w.getnframes() / w.getframerate(), 10)
        except (wave.Error, EOFError):
            seconds = 0.5  # not a WAV file: no length to read
        print("Playing " + name, flush=True)  # the speaker: what it plays goes to stdout
        if volume is None:
            return self.playing(seconds, "Playing " + name)
        float(volume)  # the unit reads a point only
        return self.playing(seconds, "Volume " + volume, "OK Playing " + name)

    def playing(self, seconds, *lines):
        self.later(seconds, lambda: self.send(ok()))
        return "".join(line + "\n" for line in lines)

    def cmd_agc(self):
        return ok("0")  # no microphone here: the input is silent

    def cmd_vib(self):
        return ok()

    def cmd_mode(self, value):
        int(value)
        return ok("OK")

    def cmd_parsexml(self, name):
        entries = self.catalogue(name)
        missing = [f for f in entries.values() if not os.path.isfile(self.path(f))]
        return ok("%d audio entries" % len(entries) + (", missing: " + " ".join(missing) if missing else ""))


def main():
    p = argparse.ArgumentParser(description="Station stand-in on a pseudo-terminal.")
    p.add_argument("--dir", required=True, help="folder that is the station's memory")
    p.add_argument("--link-dir", default=".", help="where the COM<n> link goes")
    p.add_argument("--port", default="COM5")
    p.add_argument("--appversion", default="V(G)7.3 B12")
    p.add_argument("--password", default="", help="bootloader password")
    p.add_argument("--files", help="folder of starting files copied into the memory")
    p.add_argument("--boot-prompt", default=PROMPT, help="the prompt the bootloader gives")
    p.add_argument("--hang-after", help="after answering this line the unit sends nothing more")
    args = p.parse_args()
    os.makedirs(args.dir, exist_ok=True)
    if args.files:
        for n in os.listdir(args.files):
            if os.path.isfile(os.path.join(args.files, n)):
                shutil.copy(os.path.join(args.files, n), args.dir)
    keep_permanent_log(args.dir)
    master, slave = pty.openpty()
    tty.setraw(slave)
    os.set_blocking(master, False)
    link = os.path.join(args.link_dir, args.port)
    if os.path.islink(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    station = Station(master, args.dir, args.appversion, args.password, args.boot_prompt, args.hang_after)
    print(os.path.abspath(link), flush=True)
    try:
        while True:
            wait = None if station.timer is None else max(0, station.timer[0] - time.monotonic())
            if select.select([master], [], [], wait)[0]:
                station.feed(os.read(master, 4096))
            if station.timer is not None and station.timer[0] <= time.monotonic():
                what, station.timer = station.timer[1], None
                what()
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(link)


if __name__ == "__main__":
    main()
