#!/usr/bin/env bash
# Builds every project and runs the xunit tests under Mono (in xvfb when there is no display).
# The last line is "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build OCalcTools.slnx -nologo -v:q 2>&1 | grep -E "error|Build succeeded" | sort -u
[ "${PIPESTATUS[0]}" -eq 0 ] || { echo "0 passed, 1 failed"; exit 1; }
RUNNER=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
# Each run has its own registry (Mono keeps it under $HOME/.mono) and temp folder: no state from earlier or parallel runs.
ISOLATED=$(mktemp -d)
RUN=(env HOME="$ISOLATED" TMPDIR="$ISOLATED" mono "$RUNNER" bin/Tests.dll -noshadow -nocolor -xml bin/test-results.xml "$@")
if [ -z "${DISPLAY:-}" ]; then RUN=(xvfb-run -a -n $((100 + RANDOM % 800)) -s "-screen 0 1280x1024x24" "${RUN[@]}"); fi
timeout 1500 "${RUN[@]}" 2>&1 | tee bin/test-output.txt | grep -vE "^\s*$"
rm -rf "$ISOLATED"
python3 - <<'PY'
import xml.etree.ElementTree as ET, sys
try:
    a = ET.parse("bin/test-results.xml").getroot().find("assembly")
    p, f, s = int(a.get("passed")), int(a.get("failed")) + int(a.get("errors", 0)), int(a.get("skipped"))
except Exception:
    p, f, s = 0, 1, 0
print(f"{p} passed, {f} failed" + (f", {s} skipped" if s else ""))
sys.exit(1 if f or not p else 0)
PY
