#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, then runs the tests under Xvfb with Mono, one
# test class per runner process (the windows' worker threads stay behind in their process).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/DrataVel.Reader.Demo.Tests.csproj -c Release -nologo -v q
dotnet build stubs/ReaderSim/ReaderSim.csproj -c Release -nologo -v q
# The build's servers stay behind and load the machine; the runners' Mono crashed more often beside them.
dotnet build-server shutdown >/dev/null 2>&1 || true
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=tests/bin/Release/net48
rm -f "$out"/results-*.xml
rc=0
run() {
    MONO_IOMAP=all timeout 600 xvfb-run -a -s "-screen 0 1280x900x24" mono "$runner" "$out/DrataVel.Reader.Demo.Tests.dll" \
        -noshadow -parallel none -class "DrataVel.Reader.Demo.Tests.$1" -xml "$out/results-$1.xml" "${@:2}"
}
for class in $(grep -ho "public class [A-Za-z]*Tests\b" tests/*.cs | awk '{print $3}' | sort); do
    # A runner that Mono itself brought down (a native crash) leaves no results, whatever its exit
    # status: that class runs again, five times at most, and fails when none leaves results.
    for try in 1 2 3 4 5; do
        status=0
        run "$class" "$@" || status=$?
        [ -f "$out/results-$class.xml" ] && break
        status=1
    done
    [ "$status" -eq 0 ] || rc=1
done
python3 - "$out" <<'PY'
import glob, sys, xml.etree.ElementTree as ET
passed = failed = 0
for f in glob.glob(sys.argv[1] + '/results-*.xml'):
    a = ET.parse(f).getroot().find('assembly')
    passed += int(a.get('passed'))
    failed += int(a.get('failed')) + int(a.get('errors'))
print("%d passed, %d failed" % (passed, failed))
PY
exit $rc
