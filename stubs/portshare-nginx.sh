#!/bin/sh
# STAND-IN for Windows port sharing (HTTP.sys / Net.Tcp Port Sharing), which lets every Valvario
# process of a host listen on the host's one HttpPort, told apart by path. Under Mono a port can
# have one listener only, so each process listens on its own ports (VALVARIO_LISTEN, see
# shared DESIGN "Transport and ports") and this script puts nginx on the advertised HttpPort,
# routing each path of VALVARIO_LISTEN to that path's HTTP listen port (Host header kept).
#
# Usage: VALVARIO_LISTEN="DDMService/DDM=17100/18100 RealService/D1=17101/18101 ..." \
#          sh stubs/portshare-nginx.sh <HttpPort> [runDir]
# runDir (default /tmp/valvario-nginx-<HttpPort>) gets nginx.conf, nginx.pid, error.log and the
# temp folders; nothing under /etc or /var is used. Stop: kill $(cat <runDir>/nginx.pid)
set -e
port=${1:?usage: portshare-nginx.sh <HttpPort> [runDir]}
dir=${2:-${TMPDIR:-/tmp}/valvario-nginx-$port}
mkdir -p "$dir/temp"
dir=$(cd "$dir" && pwd)
conf="$dir/nginx.conf"
{
    [ "$(id -u)" = 0 ] && echo "user root;"
    echo "worker_processes 1;"
    echo "daemon on;"
    echo "pid $dir/nginx.pid;"
    echo "error_log $dir/error.log warn;"
    echo "events { worker_connections 1024; }"
    echo "http {"
    echo "  access_log off;"
    for t in client_body proxy fastcgi uwsgi scgi; do echo "  ${t}_temp_path $dir/temp/$t;"; done
    echo "  client_max_body_size 0;"
    echo "  proxy_http_version 1.1;"
    echo "  proxy_buffering off;"
    echo "  proxy_request_buffering off;"
    echo "  proxy_read_timeout 3600s;"
    echo "  proxy_send_timeout 3600s;"
    echo "  proxy_set_header Host \$http_host;"
    echo "  proxy_set_header Connection \"\";"
    echo "  server {"
    echo "    listen $port;"
    for map in $VALVARIO_LISTEN; do
        path=${map%%=*}
        http=${map#*=}
        http=${http%%/*}
        echo "    location = /$path { proxy_pass http://127.0.0.1:$http; }"
        echo "    location /$path/ { proxy_pass http://127.0.0.1:$http; }"
    done
    echo "  }"
    echo "}"
} > "$conf"
exec nginx -p "$dir/" -c "$conf" -e "$dir/error.log"
