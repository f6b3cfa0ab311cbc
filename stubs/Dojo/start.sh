#!/usr/bin/env bash
# Stand-in: starts the Dojo card terminal service stand-in (dojo.py) in the background on 127.0.0.1
# (port in settings.json) and waits until it answers. Safe to run again: the one started before is
# stopped first. Run folder: $NORVOVIK_RUN (default /tmp/norvovik-run).
set -euo pipefail
HERE=$(cd "$(dirname "$0")" && pwd)
exec bash "$HERE/../start-python.sh" dojo "Dojo stand-in" "$HERE/dojo.py" Port "$HERE/settings.json"
