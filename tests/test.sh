#!/usr/bin/env bash
# Builds everything and runs the tests under Mono (and Xvfb when there is no display).
set -eu
cd "$(dirname "$0")/.."
dotnet build tests/ElectordAnalies.Tests.csproj -c Debug -nologo -v q
dotnet build example/ElectordHost.csproj -c Debug -nologo -v q
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
out=tests/bin/Debug/net48
xvfb=""
[ -n "${DISPLAY:-}" ] || xvfb="xvfb-run -a"
set +e
MONO_IOMAP=all $xvfb mono "$runner" "$out/ElectordAnalies.Tests.dll" -noshadow -parallel none -xml "$out/results.xml" "$@"
rc=$?
set -e
python3 - "$out/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print(f"{a.get('passed')} passed, {a.get('failed')} failed")
PY
exit $rc
