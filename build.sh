#!/usr/bin/env bash
# ./build.sh        builds every project of MyData.sln into bin/Debug
# ./build.sh test   ... then runs every test project's tests under Mono and Xvfb
set -euo pipefail
cd "$(dirname "$0")"
dotnet build MyData.sln -nologo -v quiet -clp:ErrorsOnly
[ "${1:-}" = test ] || exit 0
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48"
export MONO_IOMAP=all
rm -f TestResults*.xml
# one X server for the run, on a display number it picks itself (no race with other runs)
xfile=$(mktemp)
Xvfb -displayfd 3 -screen 0 1280x1024x24 -nolisten tcp -noreset 3>"$xfile" 2>/dev/null &
xpid=$!
trap 'kill $xpid 2>/dev/null; rm -f "$xfile"' EXIT
for i in $(seq 100); do [ -s "$xfile" ] && break; sleep 0.1; done
export DISPLAY=:$(cat "$xfile")
rc=0
# one Mono process a test assembly: Windows Forms under Mono is not steady with many in one process
for t in tests/*/bin/Debug/net48/*.Tests.dll; do
  n=$(basename "$t" .dll)
  # the runner sits in the test's own output folder, beside the XML/, LayoutTemplate/ and configs the build
  # puts there, so that Application.StartupPath is the program's folder, as for the real program
  cp -n "$runner"/xunit.* "$(dirname "$t")/"
  # Mono at times hangs unloading the tests' AppDomain (a timer thread aborted) or in its crash dumper at exit, deaf
  # to TERM: a run that does not end is killed and tried once more
  for try in 1 2; do
    r=0; timeout -k 10 300 mono "$(dirname "$t")/xunit.console.exe" "$t" -noshadow -parallel none -nologo -xml "TestResults-$n.xml" || r=$?
    [ $r = 124 ] || [ $r = 137 ] || break; echo "$n: did not end (try $try)"
  done
  [ $r = 0 ] || { rc=1; echo "$n: failed or did not end"; }
done
exit $rc
