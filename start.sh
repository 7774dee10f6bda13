#!/usr/bin/env bash
# Builds BmsHmi and the device stand-in, starts the stand-in (TCP 127.0.0.1:6600 and its Modbus
# slave on 6601, see stubs/BmsDevice/device.json), a pty /dev/ttyUSB9 joined to the first by socat
# for UART and /dev/ttyUSB8 joined to the second for the tool box's Modbus page, then runs
# the program under Mono with stubs/ptymodem preloaded (a pty has no modem lines). The CAN adapter
# stand-in reaches the stand-in's CAN port 6602 and the installer stand-in lists
# stubs/msi/products.txt (stubs/native.sh builds both). Starts Xvfb on :99 when there is no DISPLAY.
set -euo pipefail
cd "$(dirname "$0")"
export FONTCONFIG_FILE="$PWD/fonts.conf"
dotnet build stubs/BmsDevice -nologo -v q
stubs/native.sh "$PWD/src/BmsHmi/bin/Debug/net48"
export LD_PRELOAD="$PWD/stubs/ptymodem/bin/libptymodem.so"
export BMSHMI_MSI_PRODUCTS="$PWD/stubs/msi/products.txt" BMSDEVICE_CAN=127.0.0.1:6602
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x900x24 >/dev/null 2>&1 &
  export DISPLAY=:99
  sleep 1
fi
LD_PRELOAD= mono stubs/BmsDevice/bin/Debug/net48/BmsDevice.exe &
device=$!
sleep 2
( while kill -0 $device 2>/dev/null; do
    LD_PRELOAD= socat pty,raw,echo=0,link=/dev/ttyUSB9 tcp:127.0.0.1:6600 || sleep 1
  done ) &
uart=$!
( while kill -0 $device 2>/dev/null; do
    LD_PRELOAD= socat pty,raw,echo=0,link=/dev/ttyUSB8 tcp:127.0.0.1:6601 || sleep 1
  done ) &
modbus=$!
trap 'kill $device $uart $modbus 2>/dev/null; pkill -f "link=/dev/ttyUSB[89]" || true' EXIT
cd src/BmsHmi/bin/Debug/net48
MONO_IOMAP=all mono BmsHmi.exe
