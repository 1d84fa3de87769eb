#!/usr/bin/env bash
# Builds the solution and runs every test project under Mono and Xvfb.
set -eu
cd "$(dirname "$0")/.."
dotnet build fenvavik.slnx -nologo -v q
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
status=0
for dll in tests/*/bin/Debug/net48/*.Tests.dll; do
  MONO_IOMAP=all xvfb-run -a mono "$runner" "$dll" || status=1
done
exit $status
