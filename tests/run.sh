#!/usr/bin/env bash
# Builds the program and its tests, runs the tests with the xunit console runner under Mono and
# Xvfb, and ends with the line "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
dotnet build tests/POI_Collector.Tests -c Release -nologo -v q || exit 1
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
log=$(mktemp)
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1600x1000x24" \
  mono "$runner" tests/POI_Collector.Tests/bin/Release/net48/POI_Collector.Tests.dll -noshadow -noappdomain -parallel none | tee "$log"
summe=$(grep -oE "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" "$log" | tail -n 1)
rm -f "$log"
[ -n "$summe" ] || { echo "0 passed, 1 failed"; exit 1; }
read -r total errors failed skipped <<< "$(echo "$summe" | grep -oE "[0-9]+" | tr '\n' ' ')"
echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"
[ $((errors + failed)) -eq 0 ]
