#!/usr/bin/env bash
# Starts HostInfos2024 under Mono with its stand-ins. Dev mode: STR_SANDBOX_DIR=x ./start.sh
set -euo pipefail
cd "$(dirname "$0")"
./build.sh > /dev/null   # incremental: rebuilds what changed

(cd src/HostInfos2024/bin/Debug/net48 && mono HostInfos2024.exe)
