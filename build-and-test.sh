#!/usr/bin/env bash
# Builds every project of MilaVo.sln, then runs the xunit tests under mono inside a virtual X display.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build MilaVo.sln -c Release -nologo -v minimal
runner="$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)"
xvfb-run -a mono "$runner" tests/bin/Release/net48/Tests.dll -noshadow -parallel none
