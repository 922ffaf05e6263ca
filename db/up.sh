#!/usr/bin/env bash
# Starts the database side of GarveVel: a local PostgreSQL 15 cluster with the database `garvevel`
# loaded from db/*.sql, and the SQL Server stand-in (stubs/SqlServer, a TDS server) on
# 127.0.0.1:${GARVEVEL_TDS_PORT:-14330} that the program's SqlClient talks to.
#
#   db/up.sh           create the cluster/database if missing, (re)load db/*.sql when they changed,
#                      build and (re)start the TDS server, wait until it answers
#   db/up.sh reset     drop the database and load db/*.sql from scratch, then as above
#   db/up.sh stop      stop the TDS server and the PostgreSQL cluster
#   db/up.sh status    say what runs
#
# Needs (Debian 12): postgresql postgresql-15-postgis-3 (and the dotnet SDK for the TDS server).
# Runs as root; PostgreSQL runs as the user postgres.
# Settings: GARVEVEL_TDS_PORT (14330), GARVEVEL_PG_PORT (54330), GARVEVEL_PGDATA
# (/var/lib/postgresql/garvevel-15), GARVEVEL_TDS_TRACE=1 (log every statement to .run/tds.log).
set -euo pipefail

ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
PGBIN="${GARVEVEL_PGBIN:-/usr/lib/postgresql/15/bin}"
PGDATA="${GARVEVEL_PGDATA:-/var/lib/postgresql/garvevel-15}"
PGPORT="${GARVEVEL_PG_PORT:-54330}"
TDSPORT="${GARVEVEL_TDS_PORT:-14330}"
DBNAME=garvevel
RUN="$ROOT/.run"
PGLOG="$(dirname "$PGDATA")/garvevel-15.log"
TDSDIR="$ROOT/stubs/SqlServer"
TDSOUT="$TDSDIR/bin/Release/net10.0"

export GARVEVEL_PG_PORT="$PGPORT" GARVEVEL_TDS_PORT="$TDSPORT" GARVEVEL_PG_DB="$DBNAME"
export PGCLIENTENCODING=UTF8 LC_COLLATE=C PATH="$PATH:/usr/sbin:/sbin"

log() { echo "up.sh: $*" >&2; }
as_pg() { runuser -u postgres -- "$@"; }
psql_pg() { PGOPTIONS='-c client_min_messages=warning' as_pg "$PGBIN/psql" -X -q -h 127.0.0.1 -p "$PGPORT" -U postgres "$@"; }

pg_running() { as_pg "$PGBIN/pg_ctl" -D "$PGDATA" status >/dev/null 2>&1; }

tds_pid() {
  local f="$RUN/tds.pid"
  [[ -f $f ]] || return 1
  local pid; pid=$(cat "$f")
  [[ -n $pid ]] && kill -0 "$pid" 2>/dev/null && echo "$pid"
}

stop_tds() {
  local pid
  if pid=$(tds_pid); then
    kill "$pid" 2>/dev/null || true
    for _ in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
    kill -9 "$pid" 2>/dev/null || true
  fi
  rm -f "$RUN/tds.pid"
}

start_pg() {
  if [[ ! -x $PGBIN/initdb ]]; then
    log "PostgreSQL 15 is not installed ($PGBIN): apt-get install postgresql postgresql-15-postgis-3"; exit 1
  fi
  if [[ ! -s $PGDATA/PG_VERSION ]]; then
    log "creating the PostgreSQL cluster in $PGDATA"
    mkdir -p "$PGDATA"
    chown postgres:postgres "$PGDATA" "$(dirname "$PGDATA")"
    chmod 700 "$PGDATA"
    as_pg "$PGBIN/initdb" -D "$PGDATA" -U postgres -A trust -E UTF8 --locale=C.UTF-8 \
      --locale-provider=icu --icu-locale=ru-RU >/dev/null
    cat >>"$PGDATA/postgresql.conf" <<EOF
# GarveVel (db/up.sh)
listen_addresses = '127.0.0.1'
port = $PGPORT
unix_socket_directories = '/tmp'
max_connections = 300
fsync = off
synchronous_commit = off
full_page_writes = off
EOF
  fi
  if ! pg_running; then
    as_pg "$PGBIN/pg_ctl" -D "$PGDATA" -l "$PGLOG" -w -t 60 start >/dev/null
  fi
}

db_exists() {
  [[ $(psql_pg -d postgres -tAc "select 1 from pg_database where datname = '$DBNAME'") == 1 ]]
}

# A digest of db/*.sql, kept as the database's comment: the database is reloaded when it changes.
sql_digest() { cat "$ROOT"/db/*.sql 2>/dev/null | sha1sum | cut -c1-40; }

drop_db() {
  psql_pg -d postgres -c "drop database if exists $DBNAME with (force)" >/dev/null
}

# After a load the database is also kept as the template ${DBNAME}_tpl, so that a reset is a fast
# copy. ALTER DATABASE settings (datestyle, search_path) are not part of a template: copied over.
TPL="${DBNAME}_tpl"
digest_of() { psql_pg -d postgres -tAc "select shobj_description(oid, 'pg_database') from pg_database where datname = '$1'"; }

copy_settings() { # from-db to-db
  psql_pg -d postgres -c "insert into pg_db_role_setting (setdatabase, setrole, setconfig)
    select (select oid from pg_database where datname = '$2'), s.setrole, s.setconfig
    from pg_db_role_setting s join pg_database d on d.oid = s.setdatabase where d.datname = '$1'" >/dev/null
}

save_template() {
  psql_pg -d postgres -c "drop database if exists $TPL with (force)" >/dev/null
  psql_pg -d postgres -c "create database $TPL template $DBNAME" >/dev/null
  copy_settings "$DBNAME" "$TPL"
  psql_pg -d postgres -c "comment on database $TPL is 'db/*.sql $(sql_digest)'" >/dev/null
}

clone_template() {
  [[ $(digest_of "$TPL") == "db/*.sql $(sql_digest)" ]] || return 1
  psql_pg -d postgres -c "create database $DBNAME template $TPL" >/dev/null || return 1
  copy_settings "$TPL" "$DBNAME"
  psql_pg -d postgres -c "comment on database $DBNAME is 'db/*.sql $(sql_digest)'" >/dev/null
}

load_db() {
  if clone_template; then return 0; fi
  log "loading db/*.sql into $DBNAME"
  psql_pg -d postgres -c "create database $DBNAME" >/dev/null
  local f
  shopt -s nullglob
  for f in "$ROOT"/db/*.sql; do
    if ! psql_pg -d "$DBNAME" -v ON_ERROR_STOP=1 -f "$f" >"$RUN/load.log" 2>&1; then
      log "loading $(basename "$f") failed:"; cat "$RUN/load.log" >&2
      drop_db
      exit 1
    fi
  done
  psql_pg -d postgres -c "comment on database $DBNAME is 'db/*.sql $(sql_digest)'" >/dev/null
  save_template
}

ensure_db() {
  local reset=$1
  if [[ $reset == 1 ]] && db_exists; then drop_db; fi
  if db_exists; then
    if [[ $(digest_of "$DBNAME") != "db/*.sql $(sql_digest)" ]]; then
      log "db/*.sql changed: reloading $DBNAME"
      drop_db
      load_db
    fi
  else
    load_db
  fi
}

build_tds() {
  if [[ ! -f $TDSOUT/GarveVel.SqlServer.dll ]] || \
     [[ -n $(find "$TDSDIR" -path "$TDSDIR/bin" -prune -o -path "$TDSDIR/obj" -prune -o -newer "$TDSOUT/GarveVel.SqlServer.dll" -type f -print -quit) ]]; then
    log "building the SQL Server stand-in"
    dotnet build "$TDSDIR/SqlServer.csproj" -c Release -nologo -v q >"$RUN/tds-build.log" 2>&1 \
      || { cat "$RUN/tds-build.log" >&2; exit 1; }
  fi
}

tds_answers() { (exec 3<>"/dev/tcp/127.0.0.1/$TDSPORT") 2>/dev/null; }

start_tds() {
  stop_tds
  if tds_answers; then log "port $TDSPORT is taken by another process"; exit 1; fi
  setsid nohup dotnet "$TDSOUT/GarveVel.SqlServer.dll" >>"$RUN/tds.log" 2>&1 </dev/null &
  echo $! >"$RUN/tds.pid"
  for _ in $(seq 300); do
    if tds_answers; then return 0; fi
    if ! tds_pid >/dev/null; then log "the TDS server exited:"; tail -20 "$RUN/tds.log" >&2; exit 1; fi
    sleep 0.1
  done
  log "the TDS server does not answer on $TDSPORT"; exit 1
}

cmd="${1:-up}"
mkdir -p "$RUN"
case "$cmd" in
  up|start|reset)
    start_pg
    stop_tds
    ensure_db "$([[ $cmd == reset ]] && echo 1 || echo 0)"
    build_tds
    start_tds
    log "PostgreSQL on 127.0.0.1:$PGPORT (database $DBNAME), SQL Server stand-in on 127.0.0.1:$TDSPORT"
    ;;
  stop)
    stop_tds
    if [[ -s $PGDATA/PG_VERSION ]] && pg_running; then as_pg "$PGBIN/pg_ctl" -D "$PGDATA" -m fast -w stop >/dev/null; fi
    log "stopped"
    ;;
  status)
    if [[ -s $PGDATA/PG_VERSION ]] && pg_running; then echo "postgresql: running on $PGPORT"; else echo "postgresql: stopped"; fi
    if pid=$(tds_pid); then echo "tds: running (pid $pid) on $TDSPORT"; else echo "tds: stopped"; fi
    ;;
  *)
    echo "usage: db/up.sh [up|reset|stop|status]" >&2; exit 2
    ;;
esac
