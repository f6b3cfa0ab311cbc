#!/usr/bin/env bash
# Stand-in: stops the payment servers that start.sh started.
set -u
RUN=${NORVOVIK_RUN:-/tmp/norvovik-run}
f="$RUN/paymentservers.pid"
[ -f "$f" ] || exit 0
pid=$(cat "$f")
if kill -0 "$pid" 2>/dev/null; then
  kill "$pid"
  for _ in $(seq 40); do kill -0 "$pid" 2>/dev/null || break; sleep 0.25; done
  kill -0 "$pid" 2>/dev/null && kill -9 "$pid"
fi
rm -f "$f"
exit 0
