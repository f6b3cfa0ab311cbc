#!/usr/bin/env bash
# Stand-in: starts the payment servers (P17 card terminal, Satispay, Scalapay) on 127.0.0.1, ports from
# appsettings.json. Builds them, starts them in the background and waits until the three ports accept.
# Safe to run again: a running one is stopped first. Run folder: $NORVOVIK_RUN (default /tmp/norvovik-run).
set -euo pipefail
HERE=$(cd "$(dirname "$0")" && pwd)
RUN=${NORVOVIK_RUN:-/tmp/norvovik-run}
mkdir -p "$RUN"
"$HERE/stop.sh"
dotnet build "$HERE/PaymentServers.csproj" -c Release -nologo -v q >"$RUN/paymentservers-build.log" 2>&1 \
  || { cat "$RUN/paymentservers-build.log"; exit 1; }
nohup dotnet "$HERE/bin/Release/net10.0/PaymentServers.dll" "$HERE/appsettings.json" >"$RUN/paymentservers.log" 2>&1 &
echo $! >"$RUN/paymentservers.pid"
PORTS=$(sed -n 's/.*"\(P17\|Satispay\|Scalapay\)Port": *\([0-9]*\).*/\2/p' "$HERE/appsettings.json")
for _ in $(seq 60); do
  ready=1
  for port in $PORTS; do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null || ready=0; done
  [ $ready = 1 ] && { echo "Payment stand-ins ready on 127.0.0.1:" $PORTS "(logs in $RUN)"; exit 0; }
  kill -0 "$(cat "$RUN/paymentservers.pid")" 2>/dev/null || break
  sleep 0.5
done
echo "Payment stand-ins did not start, see $RUN/paymentservers.log"; cat "$RUN/paymentservers.log"; exit 1
