#!/usr/bin/env bash
# ./build.sh        builds every project of MyData.sln into bin/Debug
# ./build.sh test   ... then runs every test project's tests under Mono and Xvfb
set -euo pipefail
cd "$(dirname "$0")"
dotnet build MyData.sln -nologo -v quiet -clp:ErrorsOnly
[ "${1:-}" = test ] || exit 0
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
rm -f TestResults*.xml
rc=0
# one Mono process a test assembly: Windows Forms under Mono is not steady with many in one process
for t in tests/*/bin/Debug/net48/*.Tests.dll; do
  n=$(basename "$t" .dll)
  xvfb-run -a mono "$runner" "$t" -noshadow -parallel none -nologo -xml "TestResults-$n.xml" || rc=1
done
exit $rc
