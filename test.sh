#!/usr/bin/env bash
# The test command: builds the tests and the native stand-ins (stubs/native.sh) and runs the
# tests under Mono and Xvfb with the pty shim preloaded, as the start script runs the program.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/BmsHmi.Tests -nologo -v q
stubs/native.sh "$PWD/tests/BmsHmi.Tests/bin/Debug/net48"
export FONTCONFIG_FILE="$PWD/fonts.conf" MONO_IOMAP=all LD_LIBRARY_PATH="$PWD/tests/BmsHmi.Tests/bin/Debug/net48"
LD_PRELOAD="$PWD/stubs/ptymodem/bin/libptymodem.so" xvfb-run -a dotnet test tests/BmsHmi.Tests --no-build "$@"
