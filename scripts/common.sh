# Steps shared by test.sh and start.sh (sourced).
set -euo pipefail
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
SUDO=; [ "$(id -u)" = 0 ] || SUDO=sudo
PIDS=()

install_missing() {
   local need=()
   command -v mono >/dev/null || need+=(mono-complete)
   command -v fastcgi-mono-server4 >/dev/null || need+=(mono-fastcgi-server4)
   command -v nginx >/dev/null || need+=(nginx-light)
   command -v curl >/dev/null || need+=(curl)
   ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1 || need+=(postgresql)
   if [ ${#need[@]} -gt 0 ]; then
      $SUDO apt-get update
      DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y "${need[@]}"
   fi
   command -v dotnet >/dev/null || { echo "The .NET SDK (dotnet) is needed to build." >&2; exit 1; }
}

as_pg() { if [ -z "$SUDO" ]; then runuser -u postgres -- "$@"; else sudo -u postgres "$@"; fi; }
pg_sql() { as_pg psql -X -q -v ON_ERROR_STOP=1 -tA "$@"; }

# db_ready NAME [fresh]: PostgreSQL running, role elvania, database NAME with the schema.
db_ready() {
   local v; v=$(ls /usr/lib/postgresql | sort -V | tail -1)
   pg_lsclusters -h | grep -q "^$v main" || $SUDO pg_createcluster "$v" main
   pg_lsclusters -h | grep -q "^$v main .* online" || $SUDO pg_ctlcluster "$v" main start
   [ "$(pg_sql -c "SELECT 1 FROM pg_roles WHERE rolname='elvania'")" = 1 ] ||
      pg_sql -c "CREATE ROLE elvania LOGIN PASSWORD 'elvania'"
   [ "${2:-}" = fresh ] && pg_sql -c "DROP DATABASE IF EXISTS $1 WITH (FORCE)"
   if [ "$(pg_sql -c "SELECT 1 FROM pg_database WHERE datname='$1'")" != 1 ]; then
      pg_sql -c "CREATE DATABASE $1 OWNER elvania ENCODING 'UTF8' TEMPLATE template0"
      db_load "$1" "$ROOT/db/schema.sql"
   fi
}
db_load() { PGPASSWORD=elvania psql -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U elvania -d "$1" -f "$2"; }

# site WEBDIR PORT TMPDIR: built assemblies into WEBDIR/bin, mono fastcgi on PORT+1000, nginx on PORT.
site() {
   local web=$1 port=$2 tmp=$3 fcgi=$(($2 + 1000))
   curl -s -o /dev/null "http://127.0.0.1:$port/" && { echo "Port $port already answers: stop that site first." >&2; exit 1; }
   mkdir -p "$web/bin" "$tmp"
   chmod 755 "$tmp"   # nginx's workers (nobody, when started as root) keep large request bodies below it
   cp "$ROOT"/src/bin/Release/net48/*.dll "$web/bin/"
   fastcgi-mono-server4 /applications=/:"$web" /socket=tcp:127.0.0.1:$fcgi >"$tmp/fastcgi.log" 2>&1 &
   PIDS+=($!)
   sed -e "s|@PORT@|$port|; s|@FCGI@|$fcgi|; s|@ROOT@|$web|; s|@TMP@|$tmp|g" "$ROOT/web/nginx.conf" >"$tmp/nginx.conf"
   nginx -c "$tmp/nginx.conf" -p "$tmp" -g 'daemon off;' &
   PIDS+=($!)
   for _ in $(seq 1 60); do
      case $(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$port/") in 000|502) ;; *) return 0 ;; esac
      sleep 1
   done
   echo "The site did not start:" >&2; cat "$tmp/fastcgi.log" "$tmp/error.log" >&2 2>/dev/null; exit 1
}

stop_all() { local p; for p in "${PIDS[@]}"; do kill "$p" 2>/dev/null || true; done; wait 2>/dev/null || true; }
