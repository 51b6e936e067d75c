#!/usr/bin/env bash
# Builds everything (managed code and the native stand-ins) and runs all tests, each test assembly
# in a process of its own (WinForms under Mono keeps one display per process).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build BeltaVel.slnx -nologo -v q -clp:ErrorsOnly
cd bin
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
failed=0
for tests in *.Tests.dll; do
    MONO_IOMAP=all xvfb-run -a mono "$runner" "$tests" -noshadow || failed=1
done
exit $failed
