#!/bin/sh
# Builds the plug-in, the stand-ins and the tests, and runs the tests under Mono with Xvfb.
set -e
cd "$(dirname "$0")"
dotnet build tests/GARDEVEX.Tests
xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe tests/GARDEVEX.Tests/bin/Debug/GARDEVEX.Tests.dll "$@"
