#!/usr/bin/env bash
# Builds everything and runs the tests under Mono (and Xvfb when there is no display).
set -eu
cd "$(dirname "$0")/.."
dotnet build tests/ElectordAnalies.Tests.csproj -c Debug -nologo -v q ${BUILD_ARGS:-}
dotnet build example/ElectordHost.csproj -c Debug -nologo -v q ${BUILD_ARGS:-}
out=${TEST_OUT:-tests/bin/Debug/net48}
# The runner is copied beside the tests so that Application.StartupPath is the add-in's folder.
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
cp "$packages"/xunit.runner.console/2.9.3/tools/net48/xunit.* "$out"/
runner="$out/xunit.console.exe"
xvfb=""
[ -n "${DISPLAY:-}" ] || xvfb="xvfb-run -a"
# Mono's file dialog keeps its last folder under $HOME; a folder since deleted hangs it.
home=$(mktemp -d)
rm -f "$out/results.xml"
set +e
HOME=$home MONO_IOMAP=all MONO_VISUAL_STYLES=gtkplus $xvfb mono "$runner" "$out/ElectordAnalies.Tests.dll" -noshadow -appdomains denied -parallel none -xml "$out/results.xml" "$@"
rc=$?
set -e
rm -rf "$home"
python3 - "$out/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print(f"{a.get('passed')} passed, {a.get('failed')} failed")
PY
exit $rc
