#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono (xunit console runner).
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/caDiy3D.Tests -c Release -nologo -v q
packages=$(dotnet nuget locals global-packages --list | sed 's/^[^:]*: *//')
out=$(mktemp)
set +e
mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/caDiy3D.Tests/bin/Release/net48/caDiy3D.Tests.dll -parallel none 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
set -e
total=$(grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+' "$out" | tail -1)
if [ -z "$total" ]; then echo "tests: the runner printed no totals"; exit 1; fi
read -r t e f <<<"$(echo "$total" | grep -oE '[0-9]+' | tr '\n' ' ')"
echo "$((t - e - f)) passed, $((e + f)) failed"
exit $rc
