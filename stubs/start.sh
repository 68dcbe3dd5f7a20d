#!/usr/bin/env bash
# Starts k-config with the motor driver stand-in (stubs/motor-driver) behind /dev/ttyUSB0, a
# pseudo-terminal made by socat, and stops the stand-in when the program exits.
# Usage: stubs/start.sh [SERIAL_NO]   (xvfb-run -a stubs/start.sh where there is no display)
set -e
cd "$(dirname "$0")/.."
[ -f src/bin/Debug/net48/k-config.exe ] || dotnet build src
[ -f stubs/motor-driver/bin/Debug/net48/motor-driver.exe ] || dotnet build stubs/motor-driver
[ -f stubs/serial-pty.so ] || gcc -shared -fPIC -o stubs/serial-pty.so stubs/serial-pty.c -ldl
socat pty,raw,echo=0,link=/dev/ttyUSB0 EXEC:"mono stubs/motor-driver/bin/Debug/net48/motor-driver.exe ${1:-1234}" &
socat_pid=$!
trap 'kill $socat_pid' EXIT
while [ ! -e /dev/ttyUSB0 ]; do sleep 0.1; done
LD_PRELOAD=$PWD/stubs/serial-pty.so mono src/bin/Debug/net48/k-config.exe
