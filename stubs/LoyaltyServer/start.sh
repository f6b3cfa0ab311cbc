#!/usr/bin/env bash
# Stand-in: starts the outside loyalty service stand-in (loyalty.py) in the
# background on 127.0.0.1 (port in settings.json) and waits until it answers. Safe to run again:
# the one started before is stopped first, and its cards are forgotten. Run folder: $NORVOVIK_RUN (default /tmp/norvovik-run).
set -euo pipefail
HERE=$(cd "$(dirname "$0")" && pwd)
RUN=${NORVOVIK_RUN:-/tmp/norvovik-run}
mkdir -p "$RUN"
PORT=$(sed -n 's/.*"Port": *\([0-9]*\).*/\1/p' "$HERE/settings.json")
if [ -f "$RUN/loyalty.pid" ]; then kill "$(cat "$RUN/loyalty.pid")" 2>/dev/null || true; sleep 0.3; fi
rm -f "$RUN/loyalty/state.json"
nohup python3 "$HERE/loyalty.py" >"$RUN/loyalty.log" 2>&1 &
echo $! >"$RUN/loyalty.pid"
for _ in $(seq 40); do
  (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null && { echo "Loyalty service stand-in ready on 127.0.0.1:$PORT"; exit 0; }
  sleep 0.25
done
echo "Loyalty service stand-in did not start, see $RUN/loyalty.log"; cat "$RUN/loyalty.log"; exit 1
