#!/usr/bin/env bash
# Stand-in: starts the Epson intelligent fiscal printer stand-in (EpsonIntelligent/fpmate.py) in the
# background on 127.0.0.1 (port in settings.json) and waits until it answers. Safe to run again:
# the one started before is stopped first. Run folder: $NORVOVIK_RUN (default /tmp/norvovik-run).
set -euo pipefail
HERE=$(cd "$(dirname "$0")" && pwd)
RUN=${NORVOVIK_RUN:-/tmp/norvovik-run}
mkdir -p "$RUN"
PORT=$(sed -n 's/.*"EpsonIntelligentPort": *\([0-9]*\).*/\1/p' "$HERE/settings.json")
if [ -f "$RUN/epson-intelligent.pid" ]; then kill "$(cat "$RUN/epson-intelligent.pid")" 2>/dev/null || true; sleep 0.3; fi
nohup python3 "$HERE/EpsonIntelligent/fpmate.py" >"$RUN/epson-intelligent.log" 2>&1 &
echo $! >"$RUN/epson-intelligent.pid"
for _ in $(seq 40); do
  (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null && { echo "Epson intelligent printer stand-in ready on 127.0.0.1:$PORT"; exit 0; }
  sleep 0.25
done
echo "Epson intelligent printer stand-in did not start, see $RUN/epson-intelligent.log"; cat "$RUN/epson-intelligent.log"; exit 1
