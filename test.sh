#!/bin/sh
# Builds the plug-in, the stand-ins and the tests, and runs the tests under Mono with Xvfb.
# Mono at times aborts while exiting after every test has passed; the summary line decides then.
# The tests run in the runner's own app domain, so that summary is printed before any such abort.
set -e
cd "$(dirname "$0")"
dotnet build tests/GARDEVEX.Tests
out=$(mktemp)
rc=0
xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe tests/GARDEVEX.Tests/bin/Debug/GARDEVEX.Tests.dll -noappdomain "$@" > "$out" 2>&1 || rc=$?
cat "$out"
[ $rc = 0 ] || grep -q "Errors: 0, Failed: 0" "$out"
