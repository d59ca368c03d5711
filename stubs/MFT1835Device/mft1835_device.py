#!/usr/bin/env python3
# Stand-in for the MFT1835 tester on a serial port, written for this project's tests (used only
# behind the program's demo lock). It opens a pty pair, links the program's end to <link-path>
# (open that path as the serial port name) and answers the download protocol of
# Dalleno.DokuStore.DeviceDataParser/MFT/SerialPort/SerialPortParser.cs from an .asc file:
#   i  -> "Instrument type: T", "Serial number: S", "Firmware version: F" (each line ends in \r\n)
#   d  -> first result block, n -> next block, then "All results downloaded"; x -> "OK" (end)
# A block is one "Job:" line and its following lines, as FileParser splits the file, so the blocks
# joined again give an .asc body that FileParser reads to the same results. The file is read as
# UTF-8 (Latin-1 if it is not valid UTF-8) and sent as Latin-1, one byte per char. Each reply is
# written at once; the program takes a 100 ms gap as its end. Other bytes (XON/XOFF, CR, LF) are
# ignored. Header lines "# Tester = ", "# Serial Number = " (and optional "# Firmware = ") give the
# identification.
#
# Usage: python3 mft1835_device.py <file.asc> <link-path> [seconds]   (default 600 s)
# Prints the link path when ready; stops on SIGTERM/SIGINT or when the time is up.
#
# Mono 6.8 refuses to open a pty as a serial port (its DTR/RTS ioctl fails with ENOTTY on current
# kernels). So this also writes <link-path>.mono-config: the system Mono config plus one entry that
# turns that call into a no-op. Start the program under test with MONO_CONFIG=<link-path>.mono-config.
import os
import pty
import select
import signal
import sys
import time
import tty

EOL = b"\r\n"
DONE = b"All results downloaded" + EOL


def latin1(text):
    """The program maps each received byte to one char, so text goes out as Latin-1."""
    return text.encode("latin-1", errors="replace")


def header_value(line, key):
    return line.replace(key, "").replace("#", "").strip()


def load(path):
    """Returns (tester, serial, firmware, blocks) with each block as bytes ending in EOL."""
    with open(path, "rb") as f:
        raw = f.read()
    try:                    # read as the program's file reader does (UTF-8), else as Latin-1
        text = raw.decode("utf-8-sig")
    except UnicodeDecodeError:
        text = raw.decode("latin-1")
    lines = text.splitlines()
    tester, serial, firmware = "MFT1835", "0", "1.0"
    i = 0
    while i < len(lines) and "Job" not in lines[i]:
        line = lines[i]
        if "Tester" in line:
            tester = header_value(line, "Tester =")
        if "Serial Number" in line:
            serial = header_value(line, "Serial Number =")
        if "Firmware" in line:
            firmware = header_value(line, "Firmware =")
        i += 1
    blocks, current = [], []
    for line in lines[i:]:
        line = line.strip()
        if line.upper().startswith("JOB") and current:
            blocks.append(current)
            current = []
        if line:
            current.append(line)
    if current:
        blocks.append(current)
    encoded = [EOL.join(latin1(l) for l in b) + EOL for b in blocks]
    return tester, serial, firmware, encoded


MONO_CONFIG = "/etc/mono/config"
GENERIC = '<dllmap dll="MonoPosixHelper" target='
NOOP = ('<dllmap dll="MonoPosixHelper">'
        '<dllentry dll="libc.so.6" name="set_signal" target="abs"/></dllmap>\n\t')


def write_mono_config(path):
    """The no-op entry must come before Mono's own MonoPosixHelper line to take effect."""
    try:
        with open(MONO_CONFIG) as f:
            text = f.read()
    except OSError:
        print("no " + MONO_CONFIG + ", " + path + " not written", file=sys.stderr)
        return False
    at = text.find(GENERIC)
    if at < 0:
        at = text.rfind("</configuration>")
    with open(path, "w") as f:
        f.write(text[:at] + NOOP + text[at:])
    return True


def write_all(fd, data):
    while data:
        select.select([], [fd], [], 1.0)
        try:
            data = data[os.write(fd, data):]
        except BlockingIOError:
            pass


def main():
    if len(sys.argv) not in (3, 4):
        sys.exit("usage: mft1835_device.py <file.asc> <link-path> [seconds]")
    asc, link = sys.argv[1], sys.argv[2]
    seconds = float(sys.argv[3]) if len(sys.argv) == 4 else 600.0
    tester, serial, firmware, blocks = load(asc)
    ident = EOL.join(latin1(s) for s in (
        "Instrument type: " + tester, "Serial number: " + serial, "Firmware version: " + firmware)) + EOL

    master, slave = pty.openpty()
    tty.setraw(slave)       # no echo of the replies back to this end, no CR/LF mapping
    os.set_blocking(master, False)
    if os.path.islink(link):
        os.unlink(link)
    os.symlink(os.ttyname(slave), link)
    config = link + ".mono-config"
    wrote_config = write_mono_config(config)

    stop = []
    signal.signal(signal.SIGTERM, lambda *_: stop.append(1))
    signal.signal(signal.SIGINT, lambda *_: stop.append(1))
    print(link, flush=True)

    end = time.monotonic() + seconds
    nxt = 0
    try:
        while not stop and time.monotonic() < end:
            ready, _, _ = select.select([master], [], [], 0.5)
            if not ready:
                continue
            try:
                data = os.read(master, 1024)
            except (BlockingIOError, InterruptedError):
                continue
            except OSError:          # no reader on the other end just now
                time.sleep(0.1)
                continue
            for c in data.decode("latin-1"):
                if c == "i":
                    write_all(master, ident)
                elif c == "d":
                    nxt = 1
                    write_all(master, blocks[0] if blocks else DONE)
                elif c == "n":
                    write_all(master, blocks[nxt] if nxt < len(blocks) else DONE)
                    nxt = min(nxt + 1, len(blocks))
                elif c == "x":
                    nxt = 0
                    write_all(master, b"OK" + EOL)
    finally:
        if os.path.islink(link) and os.readlink(link) == os.ttyname(slave):
            os.unlink(link)
        if wrote_config and os.path.exists(config):
            os.unlink(config)
        os.close(master)
        os.close(slave)


if __name__ == "__main__":
    main()
