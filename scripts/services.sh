#!/usr/bin/env bash
# Starts the services the program and the tests use: MariaDB with the SQL Server replacement (its
# database made anew), then the stand-ins of the devices and outside services (stubs/*/start.sh).
set -euo pipefail
cd "$(dirname "$0")/.."
for stub in SqlServer PaymentServers Devices CustomRTServer LoyaltyServer EmailVerification GlobalBlue GiftCardService Dojo Cashmatic; do
    if [ -x "stubs/$stub/start.sh" ]; then bash "stubs/$stub/start.sh"; fi
done
