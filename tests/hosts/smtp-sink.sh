#!/usr/bin/env bash
# Test host: postfix's smtp-sink (Debian's postfix) on 127.0.0.1, an SMTP receiver that keeps each
# message it accepts as one file under $TALSANIX_SMTP_DIR/mail (envelope lines X-Rcpt-Args first,
# then the message). Idempotent: does nothing when it is already running.
set -euo pipefail
DIR="${TALSANIX_SMTP_DIR:-/tmp/talsanix-smtp}"
PORT="${TALSANIX_SMTP_PORT:-12525}"
if [ -f "$DIR/pid" ] && kill -0 "$(cat "$DIR/pid")" 2>/dev/null; then
  exit 0
fi
if [ "$(id -u)" = 0 ]; then OWNER=nobody; else OWNER="$(id -un)"; fi
mkdir -p "$DIR/mail"
chown "$OWNER:" "$DIR/mail"
chmod 777 "$DIR/mail"
# Its own output goes to a file, so that it holds no pipe of the caller open.
setsid "$(command -v smtp-sink || echo /usr/sbin/smtp-sink)" -u "$OWNER" -d "$DIR/mail/%Y%m%d." "127.0.0.1:$PORT" 100 </dev/null >"$DIR/smtp-sink.log" 2>&1 &
echo $! > "$DIR/pid"
sleep 0.5
kill -0 "$(cat "$DIR/pid")" 2>/dev/null || { cat "$DIR/smtp-sink.log" >&2; exit 1; }
