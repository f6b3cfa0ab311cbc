#!/usr/bin/env bash
# Stand-in: starts the outside Global Blue tax free stand-in (globalblue.py) in the
# background on 127.0.0.1 (port in settings.json) and waits until it answers. Safe to run again:
# the one started before is stopped first, and its tokens and forms are forgotten. Run folder: $NORVOVIK_RUN (default /tmp/norvovik-run).
set -euo pipefail
HERE=$(cd "$(dirname "$0")" && pwd)
RUN=${NORVOVIK_RUN:-/tmp/norvovik-run}
mkdir -p "$RUN"
PORT=$(sed -n 's/.*"Port": *\([0-9]*\).*/\1/p' "$HERE/settings.json")
# The form needs Internet Explorer 11 emulation for the program and Global Blue's shell in the
# registry (set by an administrator on Windows); Mono keeps the machine's registry in /etc/mono/registry.
KEY="/etc/mono/registry/LocalMachine/software/wow6432node/microsoft/internet explorer/main/featurecontrol/feature_browser_emulation"
mkdir -p "$KEY" && printf '<values>\n<value name="NorvoVik.exe" type="int">11001</value>\n<value name="I1.IC2.Shell.exe" type="int">11001</value>\n</values>\n' >"$KEY/values.xml" \
  || echo "Could not set Internet Explorer emulation in Mono's registry: the Global Blue form will refuse to open"
if [ -f "$RUN/globalblue.pid" ]; then kill "$(cat "$RUN/globalblue.pid")" 2>/dev/null || true; sleep 0.3; fi
nohup python3 "$HERE/globalblue.py" >"$RUN/globalblue.log" 2>&1 &
echo $! >"$RUN/globalblue.pid"
for _ in $(seq 40); do
  (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null && { echo "Global Blue stand-in ready on 127.0.0.1:$PORT"; exit 0; }
  sleep 0.25
done
echo "Global Blue stand-in did not start, see $RUN/globalblue.log"; cat "$RUN/globalblue.log"; exit 1
