#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under an X display with the font links
# and MONO_IOMAP=all. Ends with a line "N passed, F failed" and fails on any failed test.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests -c Release -nologo -v quiet
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
cd tests/bin/Release/net48
sh ../../../../stubs/fonts.sh
set +e
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" Tests.dll -noshadow | tee xunit.log
status=${PIPESTATUS[0]}
set -e
summary=$(grep -E "Total: [0-9]+" xunit.log | tail -1)
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
echo "$((total - failed)) passed, $failed failed"
[ -n "$summary" ] && [ "$status" -eq 0 ] && [ "$failed" -eq 0 ] && [ "$errors" -eq 0 ]
