#!/usr/bin/env bash
# ./build.sh        builds every project of MyData.sln into bin/Debug
# ./build.sh test   ... then runs every test project's tests under Mono and Xvfb
set -euo pipefail
cd "$(dirname "$0")"
dotnet build MyData.sln -nologo -v quiet -clp:ErrorsOnly
[ "${1:-}" = test ] || exit 0
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
tests=$(ls tests/*/bin/Debug/net48/*.Tests.dll)
export MONO_IOMAP=all
rm -f TestResults.xml
xvfb-run -a mono "$runner" $tests -noshadow -parallel none -nologo -xml TestResults.xml
