#!/usr/bin/env bash
# Test host: Dovecot (Debian's dovecot-imapd, dovecot-pop3d) on 127.0.0.1, POP3 and IMAP without SSL,
# one user from a passwd-file with a Maildir of the tests' own. Config, mail and logs go under
# $TALSANIX_MAIL_DIR. Idempotent: does nothing when it is already running.
set -euo pipefail
DIR="${TALSANIX_MAIL_DIR:-/tmp/talsanix-dovecot}"
POP3_PORT="${TALSANIX_POP3_PORT:-11110}"
IMAP_PORT="${TALSANIX_IMAP_PORT:-11143}"
MAIL_USER="${TALSANIX_MAIL_USER:-test}"
MAIL_PASSWORD="${TALSANIX_MAIL_PASSWORD:-secret}"

if [ -f "$DIR/run/master.pid" ] && kill -0 "$(cat "$DIR/run/master.pid")" 2>/dev/null; then
  exit 0
fi
# Mail is never read as root: as root the mailbox belongs to nobody.
if [ "$(id -u)" = 0 ]; then OWNER=nobody; else OWNER="$(id -un)"; fi
mkdir -p "$DIR/run" "$DIR/state" "$DIR/mail/$MAIL_USER/Maildir/"{cur,new,tmp}
chown -R "$OWNER:" "$DIR/mail"
echo "$MAIL_USER:{PLAIN}$MAIL_PASSWORD::::::" > "$DIR/passwd"
cat > "$DIR/dovecot.conf" <<CONF
base_dir = $DIR/run
state_dir = $DIR/state
log_path = $DIR/dovecot.log
protocols = imap pop3
listen = 127.0.0.1
ssl = no
disable_plaintext_auth = no
auth_mechanisms = plain login
auth_failure_delay = 0
mail_location = maildir:~/Maildir
passdb {
  driver = passwd-file
  args = scheme=PLAIN $DIR/passwd
}
userdb {
  driver = static
  args = uid=$(id -u "$OWNER") gid=$(id -g "$OWNER") home=$DIR/mail/%u
}
# No delay after failed logins: the tests try wrong passwords on purpose.
service anvil {
  unix_listener anvil-auth-penalty {
    mode = 0
  }
}
service imap-login {
  inet_listener imap {
    port = $IMAP_PORT
  }
  inet_listener imaps {
    port = 0
  }
}
service pop3-login {
  inet_listener pop3 {
    port = $POP3_PORT
  }
  inet_listener pop3s {
    port = 0
  }
}
CONF
if [ "$(id -u)" != 0 ]; then
  printf 'default_internal_user = %s\ndefault_login_user = %s\n' "$OWNER" "$OWNER" >> "$DIR/dovecot.conf"
fi
# Its own output goes to a file, so that it holds no pipe of the caller open.
"$(command -v dovecot || echo /usr/sbin/dovecot)" -c "$DIR/dovecot.conf" </dev/null >"$DIR/start.log" 2>&1 || { cat "$DIR/start.log" >&2; exit 1; }
