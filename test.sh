#!/usr/bin/env bash
# Builds everything (stand-ins included) and runs the tests under Xvfb and Mono.
set -euo pipefail
cd "$(dirname "$0")"
./build.sh

runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/HostInfos2024.Tests/bin/Debug/net48/HostInfos2024.Tests.dll -parallel none -noshadow
