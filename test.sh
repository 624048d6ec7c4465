#!/usr/bin/env bash
# ビルドしてテストを実行する（Debian の Mono と Xvfb で）
set -euo pipefail
cd "$(dirname "$0")"
pkgs="mono-devel libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil libmono-sqlite4.0-cil libmono-i18n4.0-all libmono-system-xml-linq4.0-cil xvfb xauth fonts-ipafont-gothic sqlite3"
missing=$(for p in $pkgs; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
dotnet build src/故障処理作業.csproj -c Release -nologo -v q
dotnet build tests/故障処理作業.Tests/故障処理作業.Tests.csproj -c Release -nologo -v q
nuget=$(dotnet nuget locals global-packages --list | sed "s/^[^:]*: //")
runner="$nuget/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
out=$(mktemp)
set +e
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/故障処理作業.Tests/bin/Release/net48/故障処理作業.Tests.dll -parallel none "$@" 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
set -e
line=$(grep -E "Total: [0-9]+" "$out" | tail -1)
num() { grep -oE "$1: [0-9]+" <<<"$line" | grep -oE "[0-9]+" || echo 0; }
total=$(num Total); failed=$(( $(num Failed) + $(num Errors) ))
echo "$((total - failed)) passed, $failed failed"
rm -f "$out"
exit $rc
