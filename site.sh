#!/usr/bin/env bash
# The CRM site: ./site.sh start   builds, lays out run/site (markup, Web.config, bin/), starts
#                                  fastcgi-mono-server4 and nginx on 127.0.0.1, prints the address
#               ./site.sh stop    stops both
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD RUN=$PWD/run PORT=${SITE_PORT:-8080} FCGI=${FCGI_PORT:-9000}
PROJECTS="CRM.csproj PubClass.csproj C1.csproj"

stop() {
    # the servers of this checkout: found by their command lines, which name its run/ folder
    for pattern in "nginx -c $RUN/nginx.conf" "applications=/:$RUN/site "; do
        pkill -f "$pattern" 2>/dev/null || true
        for _ in $(seq 1 50); do pgrep -f "$pattern" > /dev/null || break; sleep 0.2; done
    done
}

start() {
    stop
    for p in $PROJECTS; do dotnet build "$p" -nologo -v q -clp:ErrorsOnly; done
    mkdir -p "$RUN/site/bin" "$RUN/site/App_Data" "$RUN/tmp"
    cp -r site/. "$RUN/site/"
    cp bin/*.dll "$RUN/site/bin/"
    cp 005_DAL/schema.sql "$RUN/site/App_Data/schema.sql"
    sed -e "s|@RUN@|$RUN|g" -e "s|@PORT@|$PORT|g" -e "s|@FCGI@|$FCGI|g" nginx.conf > "$RUN/nginx.conf"
    nohup fastcgi-mono-server4 --applications=/:"$RUN/site" --socket=tcp:127.0.0.1:"$FCGI" \
        > "$RUN/fastcgi.log" 2>&1 &
    nginx -c "$RUN/nginx.conf"
    # the first request starts the application (and creates the database when it is missing)
    for _ in $(seq 1 120); do
        code=$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$PORT/general/Contract/Default.aspx" || true)
        [ "$code" = 200 ] && break
        sleep 1
    done
    echo "CRM site: http://127.0.0.1:$PORT/general/Contract/Default.aspx"
}

case "${1:-}" in
    start) start ;;
    stop) stop ;;
    *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
