#!/usr/bin/env bash
# Stand-in: starts the small SQL Server replacement that hands the work to MariaDB.
# Starts MariaDB (own data folder, socket and port 3307 on 127.0.0.1; not the system service), (re)creates the
# program's database(s) and loads src/Database/*.sql in name order, builds the TDS listener and starts it in the
# background, then waits until its port accepts. Safe to run again: MariaDB is reused, the listener restarted.
# Run folder: $NORVOVIK_RUN (default /tmp/norvovik-run). Databases: $NORVOVIK_DATABASES (default: the till's NorvoVik,
# head office's NorvoVikHQ, the import database IPOS_IMP_1 and master); src/Database/*.sql is loaded into the first,
# then each other database gets the .sql files of its own folder src/Database/<name>/.
set -euo pipefail
export LC_ALL=C
HERE=$(cd "$(dirname "$0")" && pwd)
ROOT=$(cd "$HERE/../.." && pwd)
RUN=${NORVOVIK_RUN:-/tmp/norvovik-run}
DATA=$RUN/mariadb
SOCK=$RUN/mariadb.sock
ME=$(id -un)
DBS=(${NORVOVIK_DATABASES:-NorvoVik NorvoVikHQ IPOS_IMP_1 master})
mkdir -p "$RUN"
sql() { mariadb --no-defaults --socket="$SOCK" -u "$ME" "$@"; }

# 1. MariaDB
if ! sql -e 'SELECT 1' >/dev/null 2>&1; then
  if [ ! -d "$DATA/mysql" ]; then
    mariadb-install-db --no-defaults --user="$ME" --datadir="$DATA" --auth-root-authentication-method=socket \
      --skip-test-db --lower-case-table-names=1 >"$RUN/mariadb-install.log" 2>&1 \
      || { cat "$RUN/mariadb-install.log"; exit 1; }
  fi
  nohup mariadbd --no-defaults --user="$ME" --datadir="$DATA" --socket="$SOCK" --pid-file="$RUN/mariadb.pid" \
    --bind-address=127.0.0.1 --port=3307 --skip-name-resolve --log-error="$RUN/mariadb.err" \
    --lower-case-table-names=1 --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
    --sql-mode=STRICT_TRANS_TABLES,ERROR_FOR_DIVISION_BY_ZERO,NO_AUTO_CREATE_USER,NO_ENGINE_SUBSTITUTION,IGNORE_SPACE \
    >/dev/null 2>&1 &
  for _ in $(seq 60); do sql -e 'SELECT 1' >/dev/null 2>&1 && break; sleep 0.5; done
  sql -e 'SELECT 1' >/dev/null || { echo "MariaDB did not start, see $RUN/mariadb.err"; tail -20 "$RUN/mariadb.err"; exit 1; }
fi

# 2. Databases, the stand-in's MariaDB user, and the program's SQL files
for db in "${DBS[@]}"; do sql -e "DROP DATABASE IF EXISTS \`$db\`; CREATE DATABASE \`$db\`;"; done
sql -e "CREATE USER IF NOT EXISTS 'norvovik'@'localhost' IDENTIFIED BY 'norvovik';
        CREATE USER IF NOT EXISTS 'norvovik'@'127.0.0.1' IDENTIFIED BY 'norvovik';
        GRANT ALL ON *.* TO 'norvovik'@'localhost' WITH GRANT OPTION;
        GRANT ALL ON *.* TO 'norvovik'@'127.0.0.1' WITH GRANT OPTION;"
for db in "${DBS[@]}"; do
  dir="$ROOT/src/Database"; [ "$db" = "${DBS[0]}" ] || dir="$dir/$db"
  for f in "$dir"/*.sql; do
    [ -e "$f" ] || continue
    sql "$db" <"$f" || { echo "loading $f failed"; exit 1; }
  done
done

# 3. The TDS listener
"$HERE/stop.sh" --listener-only
dotnet build "$HERE/SqlServer.csproj" -c Release -nologo -v q >"$RUN/sqlserver-build.log" 2>&1 \
  || { cat "$RUN/sqlserver-build.log"; exit 1; }
PORT=$(sed -n 's/.*"ListenPort": *\([0-9]*\).*/\1/p' "$HERE/appsettings.json")
PORT=${PORT:-1433}
nohup dotnet "$HERE/bin/Release/net10.0/SqlServer.dll" "$HERE/appsettings.json" >"$RUN/sqlserver.log" 2>&1 &
echo $! >"$RUN/sqlserver.pid"
for _ in $(seq 60); do
  (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null && { echo "SQL Server stand-in ready on 127.0.0.1:$PORT (logs in $RUN)"; exit 0; }
  kill -0 "$(cat "$RUN/sqlserver.pid")" 2>/dev/null || break
  sleep 0.5
done
echo "SQL Server stand-in did not start, see $RUN/sqlserver.log"; cat "$RUN/sqlserver.log"; exit 1
