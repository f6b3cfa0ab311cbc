#!/usr/bin/env bash
# Builds the program, starts its services (scripts/services.sh) and runs it inside Xvfb.
# DISPLAY may name a running X server to show the window there instead.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build src/NorvoVik.csproj -nologo -v q
bash scripts/services.sh
if [ -n "${DISPLAY:-}" ]; then
    exec mono src/bin/Debug/net48/NorvoVik.exe
fi
exec xvfb-run -a -s "-screen 0 1280x1024x24" mono src/bin/Debug/net48/NorvoVik.exe
