#!/usr/bin/env bash
# The README's start command: builds the utility, starts the station stand-in on COM5 and runs the
# utility from its output folder under Mono, on $DISPLAY or in Xvfb when there is none.
# Arguments go to the station stand-in (for example --password PW or --files FOLDER).
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD
dotnet build AGPSIIUtility/AGPSIIUtility.csproj -nologo -v q
gcc -shared -fPIC -o stubs/station/ptyioctl.so stubs/station/ptyioctl.c -ldl
cd AGPSIIUtility/bin/Debug/net48
# Mono's Process.Start checks the literal name 'sox\sox.exe', then runs sox/sox.exe: both are there.
mkdir -p sox opus
for tool in sox/sox.exe opus/opusenc.exe; do
  ln -sf "$root/stubs/$tool" "$tool"
  ln -sf "$root/stubs/$tool" "${tool/\//\\}"
done
sh "$root/stubs/programmers/install.sh" .
mkdir -p station-memory
rm -f COM5
python3 "$root/stubs/station/station.py" --dir station-memory --link-dir . --port COM5 "$@" > station.log 2>&1 &
station=$!
trap 'kill $station 2>/dev/null || true' EXIT
while [ ! -e COM5 ]; do sleep 0.2; done
# No MONO_IOMAP: Mono 6.8 maps '\' only in some calls (FileStream, not CreateDirectory), which
# splits the code's literal names like 'Audio Files\Walk'; unset, all calls take them literally.
export LD_PRELOAD="$root/stubs/station/ptyioctl.so"
if [ -n "${DISPLAY:-}" ]; then
  mono AGPSIIUtility.exe
else
  xvfb-run -a -s "-screen 0 1600x1000x24" mono AGPSIIUtility.exe
fi
