#!/usr/bin/env bash
# 故障処理作業を起動する（画面が無いときは xvfb-run -a ./run.sh）
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/故障処理作業.csproj -c Release -nologo -v q >/dev/null
cd src/bin/Release/net48
MONO_IOMAP=all exec mono 故障処理作業.exe
