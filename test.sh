#!/usr/bin/env bash
# Builds the program, the SkyView stand-in and the tests, and runs the tests under Xvfb at the
# handheld's 240x320.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/tests.csproj -nologo -v q
MONO_IOMAP=all xvfb-run -a -s "-screen 0 240x320x24" \
  mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/bin/Debug/net48/ChosaTests.dll -parallel none -noshadow -noappdomain
