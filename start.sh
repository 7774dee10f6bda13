#!/usr/bin/env bash
# Builds BmsHmi and starts it under Mono; starts Xvfb on :99 when there is no DISPLAY.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/BmsHmi -nologo -v q
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x900x24 >/dev/null 2>&1 &
  export DISPLAY=:99
  sleep 1
fi
cd src/BmsHmi/bin/Debug/net48
MONO_IOMAP=all exec mono BmsHmi.exe
