#!/usr/bin/env bash
# Builds the program, the stand-ins in stubs/ and the tests (Debug, net48).
set -euo pipefail
cd "$(dirname "$0")"

dotnet build tests/HostInfos2024.Tests/HostInfos2024.Tests.csproj -nologo -v quiet

# The licensing library stand-in goes beside HostInfos2024.exe and the test assembly.
gcc -shared -fPIC -O2 -Wall -o src/HostInfos2024/bin/Debug/net48/liblserv.so stubs/lserv.c
cp src/HostInfos2024/bin/Debug/net48/liblserv.so tests/HostInfos2024.Tests/bin/Debug/net48/
