#!/usr/bin/env bash
# Starts HostInfos2024 under Mono with its stand-ins: the licensing server on 127.0.0.1 (reached
# through http_proxy) and the rundll32.exe shell stand-in on PATH. Dev mode: STR_SANDBOX_DIR=x ./start.sh
set -euo pipefail
cd "$(dirname "$0")"
./build.sh > /dev/null   # incremental: rebuilds what changed

port="${LICENSING_PORT:-8642}"
outbox="${LICENSING_OUTBOX:-$PWD/outbox}"
python3 stubs/licensing_server.py "$port" "$outbox" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
sleep 1

export http_proxy="http://127.0.0.1:$port" PATH="$PWD/stubs:$PATH"
(cd src/HostInfos2024/bin/Debug/net48 && mono HostInfos2024.exe)
