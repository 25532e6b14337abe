#!/usr/bin/env bash
# Builds and starts the program (the stand-in host with every plug-in in bin/): bash start.sh [pole.pplx]
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build OCalcTools.slnx -nologo -v:q 2>&1 | grep -E "error" | sort -u || true
ARGS=()
if [ $# -gt 0 ]; then ARGS=("$(realpath "$1")"); fi
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a -n $((100 + RANDOM % 800)) -s "-screen 0 1280x1024x24" mono bin/Host.exe "${ARGS[@]}"
fi
exec mono bin/Host.exe "${ARGS[@]}"
