#!/usr/bin/env bash
# Builds the native stand-ins (stubs/ptymodem, stubs/ControlCAN, stubs/msi) with gcc and puts the
# adapter driver and the installer service beside each program folder given: libcontrolcan.so
# and libmsi.so (Mono's names for controlcan.dll and msi.dll), and the ControlCAN.dll files that
# HmiComm.check_can_dll looks at, there and under can/gcan, can/cx and can/zlg.
set -euo pipefail
cd "$(dirname "$0")"
for lib in ptymodem ControlCAN msi; do
  mkdir -p "$lib/bin"
done
gcc -shared -fPIC -O2 -o ptymodem/bin/libptymodem.so ptymodem/ptymodem.c -ldl
gcc -shared -fPIC -O2 -o ControlCAN/bin/libcontrolcan.so ControlCAN/controlcan.c
gcc -shared -fPIC -O2 -o msi/bin/libmsi.so msi/msi.c
for dir in "$@"; do
  cp ControlCAN/bin/libcontrolcan.so msi/bin/libmsi.so "$dir/"
  for sub in . can/gcan can/cx can/zlg; do
    mkdir -p "$dir/$sub"
    cp ControlCAN/bin/libcontrolcan.so "$dir/$sub/ControlCAN.dll"
  done
done
