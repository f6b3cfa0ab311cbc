#!/usr/bin/env bash
# Stand-in: starts the outside gift card web service stand-in (giftcards.py) in the
# background on 127.0.0.1 (port in settings.json) and waits until it answers. Safe to run again:
# the one started before is stopped first, and the cards it activated are forgotten. Run folder: $NORVOVIK_RUN (default /tmp/norvovik-run).
set -euo pipefail
HERE=$(cd "$(dirname "$0")" && pwd)
exec bash "$HERE/../start-python.sh" giftcards "Gift card service stand-in" "$HERE/giftcards.py" Port "$HERE/settings.json"
