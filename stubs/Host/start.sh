#!/bin/bash
# Builds the module, lays out the site and starts it on 127.0.0.1 (fastcgi-mono-server4 behind
# nginx), then prints the URL to open. The servers keep running; "start.sh stop" stops them.
# Environment: SITE_DIR (default <repo>/site), PORT (default 8080).
set -euo pipefail

REPO="$(cd "$(dirname "${BASH_SOURCE[0]}")/../.." && pwd)"
HOST_DIR="$REPO/stubs/Host"
SITE_DIR="$(mkdir -p "${SITE_DIR:-$REPO/site}" && cd "${SITE_DIR:-$REPO/site}" && pwd)"
PORT="${PORT:-8080}"
MODULE_DIR="$SITE_DIR/DesktopModules/LanraVexRotator"
DB="$SITE_DIR/App_Data/LanraVexRotator.db"

stop_servers()
{
    for name in nginx fastcgi; do
        if [ -f "$SITE_DIR/$name.pid" ]; then
            kill "$(cat "$SITE_DIR/$name.pid")" 2>/dev/null || true
            rm -f "$SITE_DIR/$name.pid"
        fi
    done
    rm -f "$SITE_DIR/fastcgi.sock"
}

if [ "${1:-}" = "stop" ]; then
    stop_servers
    echo "Stopped the site in $SITE_DIR"
    exit 0
fi
stop_servers

# Build (through the shared build lock); a build error stops here.
flock /tmp/build.lock dotnet build "$REPO/src/EvriRen.Modules.LanraVexRotator.csproj" -c Debug -nologo -v q
BIN="$REPO/src/bin/Debug/net48"

# Lay out the site.
rm -rf "$SITE_DIR/bin" "$MODULE_DIR"
mkdir -p "$SITE_DIR/bin" "$MODULE_DIR" "$SITE_DIR/Portals/0" "$SITE_DIR/App_Data" "$SITE_DIR/logs" "$SITE_DIR/tmp"
cp "$BIN/EvriRen.Modules.LanraVexRotator.dll" "$BIN/DotNetNuke.dll" "$SITE_DIR/bin/"
tar -C "$REPO/src" --exclude=./bin --exclude=./obj --exclude='*.csproj' -cf - . | tar -C "$MODULE_DIR" -xf -
cp -r "$HOST_DIR/Default.aspx" "$HOST_DIR/web.config" "$HOST_DIR/App_Code" "$SITE_DIR/"

# The database, anew: the module's tables, then the other products' tables and rows.
rm -f "$DB"
for script in "$REPO/src/LanraVexRotator.sql" "$REPO"/stubs/Data/*.sql; do
    if [ -f "$script" ]; then
        sqlite3 -bail "$DB" < "$script"
    fi
done

# The ASP.NET server, on a unix socket in the site folder.
MONO_IOMAP=all setsid fastcgi-mono-server4 /applications=/:"$SITE_DIR" \
    /socket=unix /filename="$SITE_DIR/fastcgi.sock" /logfile="$SITE_DIR/logs/fastcgi.log" \
    > "$SITE_DIR/logs/fastcgi.out" 2>&1 < /dev/null &
echo $! > "$SITE_DIR/fastcgi.pid"

# nginx passes every request to it (ASP.NET refuses *.cs, *.resx and web.config); like IIS, it
# refuses App_Data and bin.
cat > "$SITE_DIR/nginx.conf" <<NGINX
daemon on;
$( [ "$(id -u)" = 0 ] && echo "user root;" )
worker_processes 1;
pid $SITE_DIR/nginx.pid;
error_log $SITE_DIR/logs/nginx-error.log;
events { worker_connections 64; }
http {
    access_log $SITE_DIR/logs/nginx-access.log;
    client_body_temp_path $SITE_DIR/tmp/client_body;
    fastcgi_temp_path $SITE_DIR/tmp/fastcgi;
    proxy_temp_path $SITE_DIR/tmp/proxy;
    uwsgi_temp_path $SITE_DIR/tmp/uwsgi;
    scgi_temp_path $SITE_DIR/tmp/scgi;
    client_max_body_size 50m;
    server {
        listen 127.0.0.1:$PORT;
        root $SITE_DIR;
        location ~* ^/(App_Data|bin)/ {
            return 403;
        }
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_index Default.aspx;
            fastcgi_pass unix:$SITE_DIR/fastcgi.sock;
        }
    }
}
NGINX
nginx -c "$SITE_DIR/nginx.conf" -p "$SITE_DIR" -e "$SITE_DIR/logs/nginx-error.log"

# Wait until the page answers (the first request compiles it).
URL="http://127.0.0.1:$PORT/Default.aspx?tabid=1&ctrl=Edit&mid=1&moduleid=1"
for attempt in $(seq 1 120); do
    status="$(curl -s -o /dev/null -w '%{http_code}' "$URL" || true)"
    if [ "$status" != "000" ] && [ "$status" != "502" ] && [ "$status" != "504" ]; then
        echo "Site in $SITE_DIR answers ($status). Open: $URL"
        echo "As a plain user: $URL&user=plain    Stop: $0 stop"
        exit 0
    fi
    sleep 1
done
echo "The site did not answer; see $SITE_DIR/logs/" >&2
exit 1
