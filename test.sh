#!/usr/bin/env bash
# Builds everything (ZalroDex.sln into out/bin) and runs all tests; ends with "N passed, N failed".
set -u
cd "$(dirname "$0")"
out="${ZDX_OUT:-$PWD/out}"
dotnet build ZalroDex.sln -nologo -v q || exit 1
# The runner runs from the output folder, so the program's code that finds its data beside the
# executable (Application.ExecutablePath) sees the same layout as ZalroDex.exe does.
cp "$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"/xunit.runner.console/2.9.3/tools/net48/* "$out/bin/"
rm -f "$out/test-results.xml"
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono "$out/bin/xunit.console.exe" "$out/bin/ZalroDex.Tests.dll" -noshadow -parallel none -xml "$out/test-results.xml" "$@"
rc=$?
[ -f "$out/test-results.xml" ] || { echo "0 passed, 1 failed"; exit 1; }
python3 - "$out/test-results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().findall("assembly")
p = sum(int(x.get("passed", 0)) for x in a); f = sum(int(x.get("failed", 0)) + int(x.get("errors", 0)) for x in a)
s = sum(int(x.get("skipped", 0)) for x in a)
print(f"{p} passed, {f} failed" + (f", {s} skipped" if s else ""))
PY
exit $rc
