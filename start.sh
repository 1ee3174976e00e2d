#!/usr/bin/env bash
# Builds and starts the example host on one function of the plug-in: ./start.sh <function number> [argument]
set -euo pipefail
cd "$(dirname "$0")"
./setup.sh
dotnet build host/LorviRo.Host.csproj -nologo -v q >/dev/null
cd host/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then
    LANG=zh_CN.UTF-8 mono LorviRo.Host.exe "$@"
else
    LANG=zh_CN.UTF-8 xvfb-run -a mono LorviRo.Host.exe "$@"
fi
