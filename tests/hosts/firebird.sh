#!/usr/bin/env bash
# Test host: Firebird 3 (Debian's firebird3.0-server) on 127.0.0.1, started by hand (no systemd here) as
# a SuperServer with a root folder of the tests' own: its own firebird.conf, security database with
# SYSDBA's password, lock files and log under $TALSANIX_FB_DIR. Idempotent: does nothing when it runs.
set -euo pipefail
DIR="${TALSANIX_FB_DIR:-/tmp/talsanix-firebird}"
PORT="${TALSANIX_FB_PORT:-13050}"
PASSWORD="${TALSANIX_FB_PASSWORD:-TalsaNix}"
FB_LIB="$(ls -d /usr/lib/*/firebird/3.0 | head -n 1)"

if [ -f "$DIR/firebird.pid" ] && kill -0 "$(cat "$DIR/firebird.pid")" 2>/dev/null; then
  exit 0
fi
mkdir -p "$DIR/data" "$DIR/tmp"
for f in firebird.msg intl plugins lib; do ln -sfn "$FB_LIB/$f" "$DIR/$f"; done
cat > "$DIR/firebird.conf" <<CONF
RemoteBindAddress = 127.0.0.1
RemoteServicePort = $PORT
SecurityDatabase = $DIR/security3.fdb
IpcName = TalsaNixFirebird
UdfAccess = None
CONF
export FIREBIRD="$DIR" FIREBIRD_LOCK="$DIR/lock" FIREBIRD_TMP="$DIR/tmp"
if [ ! -f "$DIR/security3.fdb" ]; then
  printf "create database '%s';\ncreate or alter user SYSDBA password '%s';\ncommit;\n" "$DIR/security3.fdb" "$PASSWORD" \
    | isql-fb -q -user SYSDBA > "$DIR/init.log" 2>&1 || { cat "$DIR/init.log" >&2; exit 1; }
fi
setsid /usr/sbin/firebird </dev/null >"$DIR/server.log" 2>&1 &
echo $! > "$DIR/firebird.pid"
for _ in $(seq 1 60); do
  if (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; then exit 0; fi
  kill -0 "$(cat "$DIR/firebird.pid")" 2>/dev/null || break
  sleep 0.5
done
echo "Firebird did not start:" >&2
cat "$DIR/server.log" >&2
exit 1
