#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, starts the database services the tests use,
# and runs the tests under Mono inside Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build tests/NorvoVik.Tests/NorvoVik.Tests.csproj -nologo -v q
bash scripts/services.sh
runner="$(find ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48 -name xunit.console.exe | head -1)"
results="$(mktemp -d)/results.xml"
status=0
xvfb-run -a mono "$runner" tests/NorvoVik.Tests/bin/Debug/net48/NorvoVik.Tests.dll -noappdomain -xml "$results" || status=$?
python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print('%s passed, %s failed, %s skipped' % (a.get('passed'), a.get('failed'), a.get('skipped')))
PY
exit $status
