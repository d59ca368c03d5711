#!/bin/bash
# Builds the solution and runs the tests under Mono in a virtual display; prints "N passed, N failed".
set -e
cd "$(dirname "$0")/.."
dotnet build DallenoDokuStore.slnx -nologo -v q
export LANG=de_DE.UTF-8
# The MFT1835 serial read test opens the device stand-in's pty as a serial port; Mono needs the
# config the stand-in writes for that (a pty refuses the DTR/RTS call). Only xunit gets it.
run_env=()
serial_config="$PWD/tests/bin/mft1835.mono-config"
if [ -z "$MONO_CONFIG" ] && python3 -B -c 'import sys; sys.path.insert(0, "stubs/MFT1835Device"); import mft1835_device as d; sys.exit(not d.write_mono_config(sys.argv[1]))' "$serial_config"; then
    run_env=(MONO_CONFIG="$serial_config")
fi
set +e
env "${run_env[@]}" xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
    tests/bin/Debug/net48/Dalleno.DokuStore.Tests.dll -noshadow -xml tests/bin/results.xml "$@"
rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("tests/bin/results.xml").getroot().find("assembly")
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $rc
