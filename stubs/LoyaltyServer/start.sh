#!/usr/bin/env bash
# Stand-in: starts the outside loyalty service stand-in (loyalty.py) in the
# background on 127.0.0.1 (port in settings.json) and waits until it answers. Safe to run again:
# the one started before is stopped first, and its cards are forgotten. Run folder: $NORVOVIK_RUN (default /tmp/norvovik-run).
set -euo pipefail
HERE=$(cd "$(dirname "$0")" && pwd)
RUN=${NORVOVIK_RUN:-/tmp/norvovik-run}
rm -f "$RUN/loyalty/state.json"
exec bash "$HERE/../start-python.sh" loyalty "Loyalty service stand-in" "$HERE/loyalty.py" Port "$HERE/settings.json"
