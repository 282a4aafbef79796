#!/bin/bash
# Starts the serial line (a socat pty pair, the program's end linked as /dev/ttyUSB0), the
# device stand-in on the other end and the program under Mono (in Xvfb when there is no
# display). Options are handed to the stand-in: see `python3 stubs/device_stand_in.py --help`.
set -e
cd "$(dirname "$0")/.."
dotnet build src -nologo -v q
DEVICE_TTY=/tmp/shadow_device_tty
socat pty,raw,echo=0,link=/dev/ttyUSB0 pty,raw,echo=0,link=$DEVICE_TTY & SOCAT=$!
trap 'kill $SOCAT $DEVICE 2>/dev/null' EXIT
while [ ! -e $DEVICE_TTY ] || [ ! -e /dev/ttyUSB0 ]; do sleep 0.1; done
python3 -u stubs/device_stand_in.py $DEVICE_TTY "$@" > /tmp/shadow_device.log 2>&1 & DEVICE=$!
echo "device stand-in log: /tmp/shadow_device.log; choose /dev/ttyUSB0 in the program"
RUN=(mono src/bin/Debug/net48/Shadow_Programmer.exe)
[ -n "$DISPLAY" ] || RUN=(xvfb-run -a -s "-screen 0 1024x768x24" "${RUN[@]}")
LD_PRELOAD=$PWD/stubs/libpty_modem_lines.so "${RUN[@]}"
