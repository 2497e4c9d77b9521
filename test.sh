#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, then runs the tests under Xvfb with Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/DrataVel.Reader.Demo.Tests.csproj -c Release -nologo -v q
if [ -f stubs/ReaderSim/ReaderSim.csproj ]; then
    dotnet build stubs/ReaderSim/ReaderSim.csproj -c Release -nologo -v q
fi
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=tests/bin/Release/net48
rm -f "$out/results.xml"
set +e
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x900x24" mono "$runner" "$out/DrataVel.Reader.Demo.Tests.dll" -noshadow -parallel none -xml "$out/results.xml" "$@"
rc=$?
set -e
if [ -f "$out/results.xml" ]; then
    python3 - "$out/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print("%s passed, %s failed" % (a.get('passed'), int(a.get('failed')) + int(a.get('errors'))))
PY
fi
exit $rc
