#!/usr/bin/env bash
# Starts one of the Python stand-ins in the background on 127.0.0.1 and waits until its port
# answers; the one started before under the same name is stopped first. Used by the stand-ins'
# start.sh: start-python.sh NAME LABEL SCRIPT PORT-KEY SETTINGS-FILE (the port is the value of
# "PORT-KEY" in the settings file). Run folder: $NORVOVIK_RUN (default /tmp/norvovik-run), which
# holds NAME.pid and NAME.log.
set -euo pipefail
NAME=$1 LABEL=$2 SCRIPT=$3 KEY=$4 SETTINGS=$5
RUN=${NORVOVIK_RUN:-/tmp/norvovik-run}
mkdir -p "$RUN"
PORT=$(sed -n "s/.*\"$KEY\": *\([0-9]*\).*/\1/p" "$SETTINGS")
if [ -f "$RUN/$NAME.pid" ]; then kill "$(cat "$RUN/$NAME.pid")" 2>/dev/null || true; sleep 0.3; fi
nohup python3 "$SCRIPT" >"$RUN/$NAME.log" 2>&1 &
echo $! >"$RUN/$NAME.pid"
for _ in $(seq 60); do
  (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null && { echo "$LABEL ready on 127.0.0.1:$PORT"; exit 0; }
  kill -0 "$(cat "$RUN/$NAME.pid")" 2>/dev/null || break
  sleep 0.25
done
echo "$LABEL did not start, see $RUN/$NAME.log"; cat "$RUN/$NAME.log"; exit 1
