#!/usr/bin/env bash
# Builds the solution and starts the program (under Xvfb when there is no display).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build XTrend.sln -nologo -v q
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:98
  Xvfb "$DISPLAY" -screen 0 1280x1024x24 >/dev/null 2>&1 &
  trap 'kill $! 2>/dev/null || true' EXIT
  sleep 1
fi
export MONO_IOMAP=all
cd XTrend/bin/Debug/net48
mono XTrend.exe "$@"
