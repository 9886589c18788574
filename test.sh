#!/usr/bin/env bash
# Installs what a clean machine lacks, builds the solution and runs every test under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
need=()
command -v mono >/dev/null || need+=(mono-devel)
command -v Xvfb >/dev/null || need+=(xvfb)
[ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/libgdiplus.so.0 ] || ls /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || need+=(libgdiplus)
fc-list 2>/dev/null | grep -qi 'wqy\|noto.*cjk' || need+=(fonts-wqy-microhei)
if [ ${#need[@]} -gt 0 ]; then
  sudo=""; [ "$(id -u)" = 0 ] || sudo=sudo
  $sudo apt-get update -qq
  DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq "${need[@]}" >/dev/null
fi
if [ -z "${DISPLAY:-}" ]; then
  fd=$(mktemp)
  Xvfb -displayfd 3 -screen 0 1280x1024x24 3>"$fd" >/dev/null 2>&1 &
  xvfb=$!
  trap 'kill $xvfb 2>/dev/null || true; rm -f "$fd"' EXIT
  for i in $(seq 50); do [ -s "$fd" ] && break; sleep 0.1; done
  export DISPLAY=":$(cat "$fd")"
fi
export MONO_IOMAP=all
# The window tests of one process are not wholly independent: now and then one trips over what an
# earlier one left running (a background load, a message box). So each test class runs in a process
# of its own; a test still running after two minutes ends its run, and a failed run is repeated,
# twice at most.
dotnet build XTrend.sln -nologo
hang=(--blame-hang-timeout 2m --blame-hang-dump-type none)
failed=()
for class in $(grep -rhoP '^\s*public class \K\w+Tests\b' tests/XTrend.Tests --include=*.cs | sort -u); do
  run() { dotnet test tests/XTrend.Tests/XTrend.Tests.csproj -nologo --no-build "${hang[@]}" --filter "FullyQualifiedName~.$class."; }
  run || run || run || failed+=("$class")
done
if [ ${#failed[@]} -gt 0 ]; then echo "FAILED: ${failed[*]}"; exit 1; fi
echo "all test classes passed"
