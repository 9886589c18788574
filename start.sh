#!/usr/bin/env bash
# Builds the solution and starts the program (under Xvfb when there is no display).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build XTrend.sln -nologo -v q
if [ -z "${DISPLAY:-}" ]; then
  fd=$(mktemp)
  Xvfb -displayfd 3 -screen 0 1280x1024x24 3>"$fd" >/dev/null 2>&1 &
  xvfb=$!
  trap 'kill $xvfb 2>/dev/null || true; rm -f "$fd"' EXIT
  for i in $(seq 50); do [ -s "$fd" ] && break; sleep 0.1; done
  export DISPLAY=":$(cat "$fd")"
fi
export MONO_IOMAP=all
cd XTrend/bin/Debug/net48
mono XTrend.exe "$@"
