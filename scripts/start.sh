#!/usr/bin/env bash
# Starts the CAD host stand-in against the program's database (DSN ar), e.g.
#   bash scripts/start.sh calc stubs/CadHost/example-model.txt
# The database is set up as the test command does it, but the data in ar is kept between runs.
set -euo pipefail
. "$(dirname "${BASH_SOURCE[0]}")/setup.sh"
cd "$ROOT"

setup_all
ensure_db ar$SUFFIX "${CAD_SQL[@]}" "${STD_SQL[@]}"
ensure_db ar_legacy$SUFFIX "${STD_SQL[@]}" "$ROOT/sql/legacy-seed.sql"
dotnet build stubs/CadHost/CadHost.csproj -nologo -v q >&2

run=(mono stubs/CadHost/bin/Debug/net48/CadHost.exe "$@")
if [ "${1:-}" = "dialog" ] && [ -z "${DISPLAY:-}" ]; then
  xvfb-run -a "${run[@]}"
else
  "${run[@]}"
fi
