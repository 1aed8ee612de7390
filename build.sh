#!/usr/bin/env bash
# Builds the program and the tests (Debug, net48).
set -euo pipefail
cd "$(dirname "$0")"

dotnet build tests/HostInfos2024.Tests/HostInfos2024.Tests.csproj -nologo -v quiet

