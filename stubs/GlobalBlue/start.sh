#!/usr/bin/env bash
# Stand-in: starts the outside Global Blue tax free stand-in (globalblue.py) in the
# background on 127.0.0.1 (port in settings.json) and waits until it answers. Safe to run again:
# the one started before is stopped first, and its tokens and forms are forgotten. Run folder: $NORVOVIK_RUN (default /tmp/norvovik-run).
# The form needs Internet Explorer 11 emulation for the program and Global Blue's shell in the
# registry (set by an administrator on Windows); Mono keeps the machine's registry in /etc/mono/registry.
set -euo pipefail
HERE=$(cd "$(dirname "$0")" && pwd)
KEY="/etc/mono/registry/LocalMachine/software/wow6432node/microsoft/internet explorer/main/featurecontrol/feature_browser_emulation"
mkdir -p "$KEY" && printf '<values>\n<value name="NorvoVik.exe" type="int">11001</value>\n<value name="I1.IC2.Shell.exe" type="int">11001</value>\n</values>\n' >"$KEY/values.xml" \
  || echo "Could not set Internet Explorer emulation in Mono's registry: the Global Blue form will refuse to open"
exec bash "$HERE/../start-python.sh" globalblue "Global Blue stand-in" "$HERE/globalblue.py" Port "$HERE/settings.json"
