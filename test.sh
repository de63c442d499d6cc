#!/usr/bin/env bash
# Builds the add-in, the ArcObjects and ArcMap stand-ins and the tests, then runs the tests under Mono in Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/GeometryConverter1050.Tests/GeometryConverter1050.Tests.csproj -c Release -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
  tests/GeometryConverter1050.Tests/bin/Release/net48/GeometryConverter1050.Tests.dll -parallel none "$@"
