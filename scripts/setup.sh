#!/usr/bin/env bash
# Sourced by test.sh and start.sh: installs what is missing, starts PostgreSQL on 127.0.0.1,
# (re)builds the databases from sql/ and writes the ODBC DSNs.
#   ar        the program's cost database (created from sql/ when it does not exist yet)
#   ar_test   the tests' own database (rebuilt on every test run)
#   DSN-AR    the legacy standard-values database that ArStdValuesConverter copies from
set -euo pipefail

ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
PGVERSION=15
PGPORT=5432
DBUSER=ar
DBPASSWORD=ar
# A checkout that shares this machine with another may set AR_DB_SUFFIX (its databases get that suffix)
# and ODBCINI (its own DSN file), so that the two runs do not rebuild each other's databases.
SUFFIX=${AR_DB_SUFFIX:-}
ODBC_INI_FILE=${ODBCINI:-/etc/odbc.ini}

install_packages() {
  local missing=()
  command -v mono >/dev/null || missing+=(mono-complete)
  command -v xvfb-run >/dev/null || missing+=(xvfb)
  [ -x /usr/lib/postgresql/$PGVERSION/bin/postgres ] || missing+=(postgresql)
  command -v odbcinst >/dev/null || missing+=(unixodbc)
  [ -n "$(find /usr/lib -name psqlodbcw.so 2>/dev/null | head -1)" ] || missing+=(odbc-postgresql)
  if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
  fi
}

start_postgres() {
  if ! pg_lsclusters -h | grep -q "^$PGVERSION main"; then
    pg_createcluster $PGVERSION main --port $PGPORT >/dev/null
  fi
  if ! pg_lsclusters -h | grep -q "^$PGVERSION main $PGPORT online"; then
    pg_ctlcluster $PGVERSION main start -o "-c listen_addresses=127.0.0.1"
  fi
  for i in $(seq 1 30); do
    su postgres -c "psql -p $PGPORT -tAc 'SELECT 1'" >/dev/null 2>&1 && break
    sleep 1
  done
  su postgres -c "psql -p $PGPORT -v ON_ERROR_STOP=1 -q" <<SQL
DO \$\$ BEGIN
  IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = '$DBUSER') THEN
    CREATE ROLE $DBUSER LOGIN PASSWORD '$DBPASSWORD';
  END IF;
END \$\$;
SQL
}

psql_as_owner() {
  PGPASSWORD=$DBPASSWORD psql -h 127.0.0.1 -p $PGPORT -U $DBUSER -v ON_ERROR_STOP=1 -q "$@"
}

# rebuild_db NAME FILE...: drops NAME and creates it anew from the given SQL files.
rebuild_db() {
  local name=$1; shift
  su postgres -c "psql -p $PGPORT -q -c 'DROP DATABASE IF EXISTS $name' -c 'CREATE DATABASE $name OWNER $DBUSER'"
  local f
  for f in "$@"; do psql_as_owner -d "$name" -f "$f" >/dev/null; done
}

# ensure_db NAME FILE...: creates NAME from the SQL files only when it does not exist yet.
ensure_db() {
  local name=$1
  if ! su postgres -c "psql -p $PGPORT -tAc \"SELECT 1 FROM pg_database WHERE datname = '$name'\"" | grep -q 1; then
    rebuild_db "$@"
  fi
}

write_dsns() {
  local entry name db
  : > "$ODBC_INI_FILE.new"
  for entry in "ar:ar$SUFFIX" "ar_test:ar_test$SUFFIX" "DSN-AR:ar_legacy$SUFFIX"; do
    name=${entry%%:*}; db=${entry#*:}
    cat >> "$ODBC_INI_FILE.new" <<INI
[$name]
Driver=PostgreSQL Unicode
Servername=127.0.0.1
Port=$PGPORT
Database=$db
Username=$DBUSER
Password=$DBPASSWORD
ByteaAsLongVarBinary=1

INI
  done
  mv "$ODBC_INI_FILE.new" "$ODBC_INI_FILE"
}

CAD_SQL=("$ROOT/sql/schema.sql" "$ROOT/sql/functions.sql" "$ROOT/sql/seed.sql")
STD_SQL=("$ROOT/sql/standard-values.sql")

setup_all() {
  install_packages
  start_postgres
  write_dsns
}
