#!/usr/bin/env bash
# Stand-in for Microsoft SQL Server: stops the TDS server and the private PostgreSQL cluster
# that start.sh started (same environment variables as start.sh).
set -uo pipefail

PGDATA_DIR="${FENTARIA_PGDATA:-/tmp/fentaria-pgdata}"
RUN_DIR="${FENTARIA_RUNDIR:-/tmp/fentaria-sqlstandin}"
PID_FILE="$RUN_DIR/sqlstandin.pid"

if [ -f "$PID_FILE" ]; then
    pid="$(cat "$PID_FILE")"
    if kill -0 "$pid" 2>/dev/null; then
        kill "$pid"
        for _ in $(seq 1 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
        kill -0 "$pid" 2>/dev/null && kill -9 "$pid"
        echo "stop.sh: SQL Server stand-in stopped"
    fi
    rm -f "$PID_FILE"
fi

PGBIN="${FENTARIA_PGBIN:-}"
if [ -z "$PGBIN" ]; then
    for v in 15 16 17 14 13; do
        if [ -x "/usr/lib/postgresql/$v/bin/pg_ctl" ]; then PGBIN="/usr/lib/postgresql/$v/bin"; break; fi
    done
fi
[ -n "$PGBIN" ] || PGBIN="$(dirname "$(command -v pg_ctl || echo /usr/bin/pg_ctl)")"

if [ -f "$PGDATA_DIR/PG_VERSION" ]; then
    if [ "$(id -u)" = 0 ]; then
        runuser -u postgres -- "$PGBIN/pg_ctl" -D "$PGDATA_DIR" -m fast -w stop >/dev/null 2>&1 && echo "stop.sh: PostgreSQL stopped"
    else
        "$PGBIN/pg_ctl" -D "$PGDATA_DIR" -m fast -w stop >/dev/null 2>&1 && echo "stop.sh: PostgreSQL stopped"
    fi
fi
exit 0
