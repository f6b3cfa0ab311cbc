#!/usr/bin/env bash
# Stand-in: starts the Custom RT server stand-in (server.py) in the background on 127.0.0.1 (port in
# settings.json) and waits until it answers. Safe to run again: the one started before is stopped
# first. Run folder: $NORVOVIK_RUN (default /tmp/norvovik-run); its data goes to $NORVOVIK_RUN/customrt.
set -euo pipefail
HERE=$(cd "$(dirname "$0")" && pwd)
RUN=${NORVOVIK_RUN:-/tmp/norvovik-run}
mkdir -p "$RUN"
PORT=$(sed -n 's/.*"ListenPort": *\([0-9]*\).*/\1/p' "$HERE/settings.json")
if [ -f "$RUN/customrt.pid" ]; then kill "$(cat "$RUN/customrt.pid")" 2>/dev/null || true; sleep 0.3; fi
nohup python3 "$HERE/server.py" >"$RUN/customrt.log" 2>&1 &
echo $! >"$RUN/customrt.pid"
for _ in $(seq 60); do
  (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null && { echo "Custom RT server stand-in ready on 127.0.0.1:$PORT"; exit 0; }
  kill -0 "$(cat "$RUN/customrt.pid")" 2>/dev/null || break
  sleep 0.25
done
echo "Custom RT server stand-in did not start, see $RUN/customrt.log"; cat "$RUN/customrt.log"; exit 1
