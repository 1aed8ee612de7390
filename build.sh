#!/usr/bin/env bash
# Builds the program, the stand-ins in stubs/ and the tests (Debug, net48).
set -euo pipefail
cd "$(dirname "$0")"

dotnet build tests/HostInfos2024.Tests/HostInfos2024.Tests.csproj -nologo -v quiet

# The licensing library stand-in goes beside HostInfos2024.exe and the test assembly.
for out in src/HostInfos2024/bin/Debug/net48 tests/HostInfos2024.Tests/bin/Debug/net48; do
    gcc -shared -fPIC -O2 -Wall -o "$out/liblserv.so" stubs/lserv.c
done
