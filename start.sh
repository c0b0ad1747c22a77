#!/usr/bin/env bash
# Builds and starts the program with the SkyView stand-in on 127.0.0.1:8642 as its proxy. Without a
# display it runs under Xvfb at the handheld's 240x320 (SCREEN=480x640x24 gives the VGA layout).
set -eu
cd "$(dirname "$0")"
dotnet build chosa.csproj -nologo -v q >/dev/null
dotnet build stubs/skyview/skyview.csproj -nologo -v q >/dev/null
out=bin/Debug/net48
mono stubs/skyview/bin/Debug/net48/skyview.exe 8642 "$out" &
skyview=$!
trap 'kill $skyview' EXIT
export http_proxy=http://127.0.0.1:8642 MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
  mono "$out/chosa.exe"
else
  xvfb-run -a -s "-screen 0 ${SCREEN:-240x320x24}" mono "$out/chosa.exe"
fi
