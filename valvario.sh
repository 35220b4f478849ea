#!/bin/sh
# Starts / stops one Valvario host from bin/ with its Config/Valvario.DDM.config: the port-sharing
# stand-in (stubs/portshare-nginx.sh) on the config's HttpPort, and the DDM under mono-service,
# which starts the components set to auto. Each path (DDMService/DDM, Real/History/Alarm/Calc/
# PCollService per directory) listens on its own port from HttpPort + 10 up (VALVARIO_LISTEN).
# Usage: sh valvario.sh start|stop    (pid, lock, nginx and ddm.log in bin/run/)
set -e
root=$(cd "$(dirname "$0")" && pwd)
bin=$root/bin
run=$bin/run
case "$1" in
start)
    config=$bin/Config/Valvario.DDM.config
    port=$(sed -n 's/.*<localHost [^>]*HttpPort="\([0-9]*\)".*/\1/p' "$config")
    listen="DDMService/DDM" i=0
    for dir in $(sed -n 's/.*<directory name="\([^"]*\)".*/\1/p' "$config"); do
        listen="$listen RealService/$dir HistoryService/$dir AlarmService/$dir CalcService/$dir PCollService/$dir"
    done
    VALVARIO_LISTEN=
    for path in $listen; do
        VALVARIO_LISTEN="$VALVARIO_LISTEN $path=$((port + 10 + i))/$((port + 11 + i))"
        i=$((i + 2))
    done
    export VALVARIO_LISTEN MONO_IOMAP=all
    mkdir -p "$run"
    sh "$root/stubs/portshare-nginx.sh" "$port" "$run/nginx"
    cd "$bin"
    nohup mono-service --no-daemon -l:"$run/ddm.lock" -d:"$bin" Valvario.DDM.exe > "$run/ddm.log" 2>&1 < /dev/null &
    echo $! > "$run/ddm.pid"
    # Waits (60 s at most) until the DDM and every component set to auto answer through nginx.
    started=$(awk 'BEGIN { s["PCFG"] = "PCollService"; s["RTDBS"] = "RealService"; s["DHIS"] = "HistoryService"
                           s["Algorithm"] = "CalcService"; s["Alarm"] = "AlarmService" }
        /<directory name=/ { split($0, a, "\""); dir = a[2] }
        match($0, /<valvario\.[A-Za-z]+ activation="auto"/) { k = substr($0, RSTART + 10); sub(/ .*/, "", k); if (k in s) print s[k] "/" dir }' "$config")
    i=0
    for path in DDMService/DDM $started; do
        until [ $i -gt 120 ] || ! curl -s -o /dev/null -w "%{http_code}" "http://127.0.0.1:$port/$path" | grep -qx "000\|502"; do
            sleep 0.5; i=$((i + 1))
        done
    done
    [ $i -le 120 ] || echo "not every component answers yet: see $run/ddm.log" >&2
    echo "Valvario started on port $port (log: $run/ddm.log)"
    ;;
stop)
    if [ -f "$run/ddm.pid" ]; then
        pid=$(cat "$run/ddm.pid")
        kill -TERM "$pid" 2>/dev/null || true
        # OnStop stops each component (up to 10 s each before it kills it).
        for i in $(seq 120); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
        kill -KILL "$pid" 2>/dev/null || true
        rm -f "$run/ddm.pid" "$run/ddm.lock"
    fi
    if [ -f "$run/nginx/nginx.pid" ]; then
        kill "$(cat "$run/nginx/nginx.pid")" || true
    fi
    echo "Valvario stopped"
    ;;
*)
    echo "usage: sh valvario.sh start|stop" >&2
    exit 1
    ;;
esac
