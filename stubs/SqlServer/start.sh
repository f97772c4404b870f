#!/usr/bin/env bash
# Stand-in for Microsoft SQL Server: starts a private PostgreSQL cluster and the TDS server
# (SqlServerStandIn, .NET 10) that answers System.Data.SqlClient and hands the work to PostgreSQL.
# Run as root on a fresh machine (or as any user that can run initdb); does nothing already done.
#
# ---- Facts for clients and for src/Database/schema.sql --------------------------
# Ports/env: TDS server on 127.0.0.1:${SQLSTANDIN_PORT:-1433}; PostgreSQL on 127.0.0.1:${FENTARIA_PGPORT:-5433}
#   (cluster in ${FENTARIA_PGDATA:-/tmp/fentaria-pgdata}, owner OS user postgres, superuser role postgres
#   by peer auth on the socket in that folder); logs, pid files and the build in
#   ${FENTARIA_RUNDIR:-/tmp/fentaria-sqlstandin}. The TDS server reads PGHOST/PGPORT (default 127.0.0.1:5433).
# Login: role fentaria / password fentaria (scram-sha-256 over TCP, so a wrong password is refused);
#   not a superuser; owns the databases. Connection strings:
#   Data Source=127.0.0.1,1433;Initial Catalog=BD_MARCAJE;User ID=fentaria;Password=fentaria  (and SPDV)
# Catalogs: matched case-insensitively: BD_MARCAJE -> database bd_marcaje, SPDV -> spdv;
#   empty catalog or "master" -> database postgres (listed as master by GetSchema("Databases")).
# Schema: schema.sql is loaded into BOTH databases with psql -v ON_ERROR_STOP=1 as role fentaria, after
#   "CREATE EXTENSION dblink" was done as postgres in each; role setting fentaria.dblink_opciones =
#   'password=fentaria' gives dblink (non-superuser) its password. When start.sh runs with the server stopped,
#   the two databases are dropped and rebuilt if schema.sql changed (FENTARIA_RESET_DB=1 forces it).
# Procedures = PostgreSQL FUNCTIONS (CREATE OR REPLACE FUNCTION, or CREATE PROCEDURE for CALL):
#   name: [brackets] dropped; dbo.X and X -> public.x; nomina.X -> nomina.x (CREATE SCHEMA nomina);
#     looked up case-insensitively, so write names unquoted; no overloading.
#   parameters: in the order callers pass them; argument "p_IdPersonal" (or "IdPersonal") is the
#     procedure parameter @IdPersonal (names matched case-insensitively, the p_ prefix dropped).
#   output parameters: INOUT (or OUT) arguments -> InputOutput in DeriveParameters, values sent back;
#     such a function returns one row and gives no result set. Don't mix them with RETURNS TABLE.
#   result sets: RETURNS TABLE(...) or RETURNS SETOF table/view; column names go out as declared.
#     RETURNS scalar -> one-row result set named after the function; RETURNS void -> none.
#     Return value (@RETURN_VALUE) is always 0.
#   types: integer->int, smallint, bigint, boolean->bit, numeric->decimal, text/varchar->nvarchar,
#     timestamp->datetime, date, bytea->varbinary (any length).
# Text SQL: [x]->x, dbo. dropped, TOP n->LIMIT n, N'..'->'..', GETDATE()->LOCALTIMESTAMP, ISNULL->COALESCE,
#   EXEC[UTE] [dbo.]Name a,'b' -> the function (args cast to its argument types); DateStyle ISO, MDY so
#   '12/18/2026' is month/day/year; result columns get back the case the query text spells them in.
#   Tables, views and their columns: create unquoted (lower case) so the code's mixed-case names resolve.
# ---------------------------------------------------------------------------------------------
set -euo pipefail

HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
PGDATA_DIR="${FENTARIA_PGDATA:-/tmp/fentaria-pgdata}"
PG_PORT="${FENTARIA_PGPORT:-5433}"
TDS_PORT="${SQLSTANDIN_PORT:-1433}"
RUN_DIR="${FENTARIA_RUNDIR:-/tmp/fentaria-sqlstandin}"
SCHEMA="${FENTARIA_SCHEMA:-$HERE/../../src/Database/schema.sql}"
ROLE=fentaria
ROLE_PASSWORD=fentaria
DATABASES="bd_marcaje spdv"

PGBIN="${FENTARIA_PGBIN:-}"
if [ -z "$PGBIN" ]; then
    for v in 15 16 17 14 13; do
        if [ -x "/usr/lib/postgresql/$v/bin/initdb" ]; then PGBIN="/usr/lib/postgresql/$v/bin"; break; fi
    done
fi
if [ -z "$PGBIN" ]; then
    PGBIN="$(dirname "$(command -v initdb || echo /usr/bin/initdb)")"
fi
[ -x "$PGBIN/initdb" ] || { echo "start.sh: PostgreSQL server binaries not found (apt-get install postgresql)" >&2; exit 1; }

mkdir -p "$RUN_DIR"

port_open() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

# Run a command as the OS user that owns the cluster.
if [ "$(id -u)" = 0 ]; then
    PG_OS_USER=postgres
    id postgres >/dev/null 2>&1 || useradd --system --home-dir /var/lib/postgresql --shell /bin/bash postgres
    as_pg() { runuser -u postgres -- "$@"; }
else
    PG_OS_USER="$(id -un)"
    as_pg() { "$@"; }
fi

PID_FILE="$RUN_DIR/sqlstandin.pid"
if [ -f "$PID_FILE" ] && kill -0 "$(cat "$PID_FILE")" 2>/dev/null && port_open "$TDS_PORT" \
    && as_pg "$PGBIN/pg_ctl" -D "$PGDATA_DIR" status >/dev/null 2>&1; then
    echo "start.sh: SQL Server stand-in already running on 127.0.0.1:$TDS_PORT (stop.sh, then start.sh, reloads a changed schema)"
    exit 0
fi

# ---- 1. the cluster
if [ ! -f "$PGDATA_DIR/PG_VERSION" ]; then
    echo "start.sh: creating PostgreSQL cluster in $PGDATA_DIR"
    mkdir -p "$PGDATA_DIR"
    chown "$PG_OS_USER" "$PGDATA_DIR"
    chmod 700 "$PGDATA_DIR"
    as_pg "$PGBIN/initdb" -D "$PGDATA_DIR" -U postgres -E UTF8 --locale=C.UTF-8 \
        --auth-local=peer --auth-host=scram-sha-256 >"$RUN_DIR/initdb.log" 2>&1 \
        || as_pg "$PGBIN/initdb" -D "$PGDATA_DIR" -U postgres -E UTF8 --no-locale \
        --auth-local=peer --auth-host=scram-sha-256 >"$RUN_DIR/initdb.log" 2>&1 \
        || { cat "$RUN_DIR/initdb.log" >&2; exit 1; }
    if [ "$PG_OS_USER" != postgres ]; then
        # peer auth maps OS user to role: let this user be the postgres role over the socket
        echo "local all postgres trust" > "$PGDATA_DIR/pg_hba.conf.new"
        cat "$PGDATA_DIR/pg_hba.conf" >> "$PGDATA_DIR/pg_hba.conf.new"
        mv "$PGDATA_DIR/pg_hba.conf.new" "$PGDATA_DIR/pg_hba.conf"
    fi
fi

if ! as_pg "$PGBIN/pg_ctl" -D "$PGDATA_DIR" status >/dev/null 2>&1; then
    echo "start.sh: starting PostgreSQL on 127.0.0.1:$PG_PORT"
    touch "$RUN_DIR/postgresql.log"
    chown "$PG_OS_USER" "$RUN_DIR/postgresql.log"
    as_pg "$PGBIN/pg_ctl" -D "$PGDATA_DIR" -l "$RUN_DIR/postgresql.log" -w -t 60 \
        -o "-p $PG_PORT -k $PGDATA_DIR -c listen_addresses=127.0.0.1" start >/dev/null
fi

psql_su() { as_pg psql -X -q -h "$PGDATA_DIR" -p "$PG_PORT" -U postgres -v ON_ERROR_STOP=1 "$@"; }

# ---- 2. the login role and the databases (rebuilt when schema.sql changes)
psql_su -d postgres -c "DO \$\$ BEGIN
  IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = '$ROLE') THEN
    CREATE ROLE $ROLE LOGIN PASSWORD '$ROLE_PASSWORD';
  END IF; END \$\$;
ALTER ROLE $ROLE SET fentaria.dblink_opciones = 'password=$ROLE_PASSWORD';"

schema_sum="none"
if [ -f "$SCHEMA" ]; then
    schema_sum="$(sha256sum "$SCHEMA" | cut -d' ' -f1)"
else
    echo "start.sh: warning: $SCHEMA not found; databases are created empty" >&2
fi

for db in $DATABASES; do
    marker="$RUN_DIR/schema-$db.sha256"
    exists="$(psql_su -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = '$db'")"
    if [ "$exists" = 1 ] && [ -f "$marker" ] && [ "$(cat "$marker")" = "$schema_sum" ] && [ "${FENTARIA_RESET_DB:-0}" != 1 ]; then
        continue
    fi
    echo "start.sh: (re)creating database $db"
    if [ "$exists" = 1 ]; then
        psql_su -d postgres -c "DROP DATABASE $db WITH (FORCE)"
    fi
    psql_su -d postgres -c "CREATE DATABASE $db OWNER $ROLE ENCODING 'UTF8' TEMPLATE template0"
    psql_su -d "$db" -c "CREATE EXTENSION IF NOT EXISTS dblink"
    if [ -f "$SCHEMA" ]; then
        echo "start.sh: loading $(basename "$SCHEMA") into $db"
        PGPASSWORD="$ROLE_PASSWORD" psql -X -q -h 127.0.0.1 -p "$PG_PORT" -U "$ROLE" -d "$db" \
            -v ON_ERROR_STOP=1 -f "$SCHEMA" >"$RUN_DIR/schema-$db.log" 2>&1 \
            || { echo "start.sh: loading the schema into $db failed:" >&2; cat "$RUN_DIR/schema-$db.log" >&2; exit 1; }
    fi
    echo "$schema_sum" > "$marker"
done

# ---- 3. the TDS server
if [ -f "$PID_FILE" ] && kill -0 "$(cat "$PID_FILE")" 2>/dev/null && port_open "$TDS_PORT"; then
    echo "start.sh: SQL Server stand-in already running on 127.0.0.1:$TDS_PORT"
    exit 0
fi
if port_open "$TDS_PORT"; then
    echo "start.sh: port $TDS_PORT is taken by another process" >&2
    exit 1
fi

echo "start.sh: building the SQL Server stand-in"
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1 DOTNET_SKIP_FIRST_TIME_EXPERIENCE=1
dotnet build "$HERE/SqlServerStandIn.csproj" -c Release -o "$RUN_DIR/bin" -nologo -v q >"$RUN_DIR/build.log" 2>&1 \
    || { cat "$RUN_DIR/build.log" >&2; exit 1; }

echo "start.sh: starting the SQL Server stand-in on 127.0.0.1:$TDS_PORT"
PGHOST=127.0.0.1 PGPORT="$PG_PORT" SQLSTANDIN_PORT="$TDS_PORT" \
    setsid nohup dotnet "$RUN_DIR/bin/SqlServerStandIn.dll" >>"$RUN_DIR/sqlstandin.log" 2>&1 < /dev/null &
echo $! > "$PID_FILE"

for _ in $(seq 1 120); do
    if port_open "$TDS_PORT"; then
        echo "start.sh: ready (log: $RUN_DIR/sqlstandin.log)"
        exit 0
    fi
    if ! kill -0 "$(cat "$PID_FILE")" 2>/dev/null; then
        echo "start.sh: the SQL Server stand-in exited:" >&2
        tail -n 30 "$RUN_DIR/sqlstandin.log" >&2
        exit 1
    fi
    sleep 0.5
done
echo "start.sh: the SQL Server stand-in did not open port $TDS_PORT" >&2
exit 1
