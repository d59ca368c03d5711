#!/bin/bash
# Builds the solution and runs the tests under Mono in a virtual display; prints "N passed, N failed".
set -e
cd "$(dirname "$0")/.."
dotnet build DallenoDokuStore.slnx -nologo -v q
export LANG=de_DE.UTF-8
set +e
xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
    tests/bin/Debug/net48/Dalleno.DokuStore.Tests.dll -noshadow -xml tests/bin/results.xml "$@"
rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("tests/bin/results.xml").getroot().find("assembly")
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $rc
