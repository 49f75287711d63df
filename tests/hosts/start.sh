#!/usr/bin/env bash
# Starts the hosts the tests need, all on 127.0.0.1: Dovecot (POP3/IMAP), postfix's smtp-sink (SMTP), Firebird 3 (an import source) and the SQL Server stand-in on PostgreSQL.
set -euo pipefail
cd "$(dirname "$0")/../.."
bash tests/hosts/dovecot.sh
bash tests/hosts/smtp-sink.sh
bash tests/hosts/firebird.sh
bash stubs/SqlServer/start.sh "${TALSANIX_SQL_DIR:-/tmp/talsanix-test-sql}" "${TALSANIX_PG_PORT:-15433}" "${TALSANIX_SQL_PORT:-14331}" sa TalsaNix
