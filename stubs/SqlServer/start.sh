# Stand-in for SQL Server: starts PostgreSQL 15 and the TDS stand-in in front of it, both on 127.0.0.1.
# usage: bash start.sh <data-folder> <postgres-port> <sqlserver-port> [<login> <password>]
# Makes a PostgreSQL cluster in <data-folder>/pg when there is none, starts it, builds and starts the
# stand-in in the background and waits until its port answers. Logs and pid file are in <data-folder>.
# Stop: kill $(cat <data-folder>/sqlserver.pid); pg_ctl -D <data-folder>/pg stop
set -e
if [ $# -ne 3 ] && [ $# -ne 5 ]; then
    echo "usage: $0 <data-folder> <postgres-port> <sqlserver-port> [<login> <password>]" >&2
    exit 2
fi
DATA=$(mkdir -p "$1" && cd "$1" && pwd)
PGPORT=$2
PORT=$3
PGBIN=${PGBIN:-/usr/lib/postgresql/15/bin}
HERE=$(cd "$(dirname "$0")" && pwd)

as_pg() {   # PostgreSQL refuses to run as root
    if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi
}

[ "$(id -u)" = 0 ] && chown postgres "$DATA"
if [ ! -f "$DATA/pg/PG_VERSION" ]; then
    as_pg "$PGBIN/initdb" -D "$DATA/pg" -U postgres --auth=trust -E UTF8 --locale=C.UTF-8 > "$DATA/initdb.log"
fi
if ! as_pg "$PGBIN/pg_ctl" -D "$DATA/pg" status > /dev/null 2>&1; then
    as_pg "$PGBIN/pg_ctl" -D "$DATA/pg" -w -l "$DATA/pg.log" \
        -o "-p $PGPORT -k $DATA/pg -c listen_addresses=127.0.0.1 -c max_connections=500" start > /dev/null
fi

if (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2> /dev/null; then
    echo "port $PORT already answers"
    exit 0
fi
dotnet build "$HERE/SqlServer.csproj" -c Release -nologo -v q > "$DATA/build.log" || { cat "$DATA/build.log"; exit 1; }
shift 3
nohup dotnet "$HERE/bin/Release/net10.0/SqlServer.dll" "$PORT" "Host=127.0.0.1;Port=$PGPORT;Username=postgres" "$@" \
    > "$DATA/sqlserver.log" 2>&1 &
echo $! > "$DATA/sqlserver.pid"
for _ in $(seq 1 120); do
    if (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2> /dev/null; then
        echo "SQL Server stand-in on 127.0.0.1:$PORT (PostgreSQL on 127.0.0.1:$PGPORT)"
        exit 0
    fi
    kill -0 "$(cat "$DATA/sqlserver.pid")" 2> /dev/null || break
    sleep 0.5
done
echo "the SQL Server stand-in did not start:" >&2
cat "$DATA/sqlserver.log" >&2
exit 1
