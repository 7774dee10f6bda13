#!/usr/bin/env bash
# The test command: builds the pty modem-line shim (stubs/ptymodem) and runs the tests under
# Mono and Xvfb with it preloaded, as the start script runs the program.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p stubs/ptymodem/bin
gcc -shared -fPIC -O2 -o stubs/ptymodem/bin/libptymodem.so stubs/ptymodem/ptymodem.c -ldl
export FONTCONFIG_FILE="$PWD/fonts.conf" MONO_IOMAP=all
LD_PRELOAD="$PWD/stubs/ptymodem/bin/libptymodem.so" xvfb-run -a dotnet test tests/BmsHmi.Tests "$@"
