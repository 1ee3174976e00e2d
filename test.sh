#!/usr/bin/env bash
# Sets up, builds and runs the tests with the xunit console runner; exits non-zero when one fails.
set -euo pipefail
cd "$(dirname "$0")"
./setup.sh
dotnet build tests/LorviRo.Tests.csproj -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
cd tests/bin/Debug/net48
LANG=zh_CN.UTF-8 xvfb-run -a mono "$runner" LorviRo.Tests.dll -parallel none "$@"
