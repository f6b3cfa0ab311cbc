#!/usr/bin/env bash
# Stand-in: starts the Custom RT server stand-in (server.py) in the background on 127.0.0.1 (port in
# settings.json) and waits until it answers. Safe to run again: the one started before is stopped
# first. Run folder: $NORVOVIK_RUN (default /tmp/norvovik-run); its data goes to $NORVOVIK_RUN/customrt.
set -euo pipefail
HERE=$(cd "$(dirname "$0")" && pwd)
exec bash "$HERE/../start-python.sh" customrt "Custom RT server stand-in" "$HERE/server.py" ListenPort "$HERE/settings.json"
