#!/usr/bin/env bash
# The README's test command: builds the serial-line preload library, runs the xunit tests under
# Mono (in Xvfb) and ends with one line "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."
gcc -shared -fPIC -o stubs/station/ptyioctl.so stubs/station/ptyioctl.c -ldl
export LD_PRELOAD="$PWD/stubs/station/ptyioctl.so"
log=$(mktemp)
set +e
xvfb-run -a dotnet test tests/Tests.csproj --logger "console;verbosity=normal" 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
set -e
passed=$(grep -oE 'Passed: +[0-9]+' "$log" | tail -1 | grep -oE '[0-9]+' || echo 0)
failed=$(grep -oE 'Failed: +[0-9]+' "$log" | tail -1 | grep -oE '[0-9]+' || echo 0)
rm -f "$log"
echo "$passed passed, $failed failed"
exit $rc
