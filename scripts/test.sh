#!/usr/bin/env bash
# The test command: installs what is missing, rebuilds the test databases from sql/, builds every
# project and runs the xunit tests under Mono. Exits non-zero on a build error or a failed test.
set -euo pipefail
. "$(dirname "${BASH_SOURCE[0]}")/setup.sh"
cd "$ROOT"

setup_all
rebuild_db ar_test$SUFFIX "${CAD_SQL[@]}" "${STD_SQL[@]}"
rebuild_db ar_legacy$SUFFIX "${STD_SQL[@]}" "$ROOT/sql/legacy-seed.sql"
ensure_db ar$SUFFIX "${CAD_SQL[@]}" "${STD_SQL[@]}"

dotnet build stubs/CadHost/CadHost.csproj -nologo -v q
dotnet build tests/arDotNet.Tests.csproj -nologo -v q

runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
results=tests/bin/results.xml
rm -f "$results"
run=(mono "$runner" tests/bin/Debug/net48/arDotNet.Tests.dll -parallel none -noshadow -xml "$results")
status=0
if [ -z "${DISPLAY:-}" ]; then
  xvfb-run -a "${run[@]}" || status=$?
else
  "${run[@]}" || status=$?
fi
# The closing line in the plain form: "N passed, N failed".
if [ -f "$results" ]; then
  passed=$(grep -o '<assembly [^>]*' "$results" | grep -o ' passed="[0-9]*"' | grep -o '[0-9]*')
  failed=$(grep -o '<assembly [^>]*' "$results" | grep -o ' failed="[0-9]*"' | grep -o '[0-9]*')
  echo "$passed passed, $failed failed"
fi
exit $status
