#!/usr/bin/env bash
# Stand-in: starts the outside gift card web service stand-in (giftcards.py) in the
# background on 127.0.0.1 (port in settings.json) and waits until it answers. Safe to run again:
# the one started before is stopped first, and the cards it activated are forgotten. Run folder: $NORVOVIK_RUN (default /tmp/norvovik-run).
set -euo pipefail
HERE=$(cd "$(dirname "$0")" && pwd)
RUN=${NORVOVIK_RUN:-/tmp/norvovik-run}
mkdir -p "$RUN"
PORT=$(sed -n 's/.*"Port": *\([0-9]*\).*/\1/p' "$HERE/settings.json")
if [ -f "$RUN/giftcards.pid" ]; then kill "$(cat "$RUN/giftcards.pid")" 2>/dev/null || true; sleep 0.3; fi
nohup python3 "$HERE/giftcards.py" >"$RUN/giftcards.log" 2>&1 &
echo $! >"$RUN/giftcards.pid"
for _ in $(seq 40); do
  (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null && { echo "Gift card service stand-in ready on 127.0.0.1:$PORT"; exit 0; }
  sleep 0.25
done
echo "Gift card service stand-in did not start, see $RUN/giftcards.log"; cat "$RUN/giftcards.log"; exit 1
