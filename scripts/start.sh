#!/usr/bin/env bash
# Starts MariaDB and the SQL Server replacement, builds the program and runs it inside Xvfb.
# DISPLAY may name a running X server to show the window there instead.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build src/NorvoVik.csproj -nologo -v q
if [ -x stubs/SqlServer/start.sh ]; then bash stubs/SqlServer/start.sh; fi
if [ -x stubs/PaymentServers/start.sh ]; then bash stubs/PaymentServers/start.sh; fi
if [ -x stubs/Devices/start.sh ]; then bash stubs/Devices/start.sh; fi
if [ -x stubs/CustomRTServer/start.sh ]; then bash stubs/CustomRTServer/start.sh; fi
if [ -x stubs/LoyaltyServer/start.sh ]; then bash stubs/LoyaltyServer/start.sh; fi
if [ -x stubs/EmailVerification/start.sh ]; then bash stubs/EmailVerification/start.sh; fi
if [ -x stubs/GlobalBlue/start.sh ]; then bash stubs/GlobalBlue/start.sh; fi
if [ -x stubs/GiftCardService/start.sh ]; then bash stubs/GiftCardService/start.sh; fi
if [ -n "${DISPLAY:-}" ]; then
    exec mono src/bin/Debug/net48/NorvoVik.exe
fi
exec xvfb-run -a -s "-screen 0 1280x1024x24" mono src/bin/Debug/net48/NorvoVik.exe
