#!/usr/bin/env bash
# Stand-in: stops the small SQL Server replacement that hands the work to MariaDB (the TDS listener, then MariaDB).
# With --listener-only, MariaDB keeps running.
set -u
RUN=${NORVOVIK_RUN:-/tmp/norvovik-run}
stop_pid() {
  local f=$1 pid
  [ -f "$f" ] || return 0
  pid=$(cat "$f")
  if kill -0 "$pid" 2>/dev/null; then
    kill "$pid"
    for _ in $(seq 40); do kill -0 "$pid" 2>/dev/null || break; sleep 0.25; done
    kill -0 "$pid" 2>/dev/null && kill -9 "$pid"
  fi
  rm -f "$f"
}
stop_pid "$RUN/sqlserver.pid"
[ "${1:-}" = "--listener-only" ] && exit 0
stop_pid "$RUN/mariadb.pid"
exit 0
