#!/usr/bin/env bash
# Sets up this machine for FenvoMex (idempotent): PostgreSQL with database/setup.sql, and a TLS
# certificate with its key (CN=lanmero.localhost, made here, never committed) in Mono's
# LocalMachine\My store.
set -euo pipefail
cd "$(dirname "$0")/.."
SUDO=""; AS_POSTGRES="runuser -u postgres --"
[ "$(id -u)" -eq 0 ] || { SUDO="sudo"; AS_POSTGRES="sudo -u postgres"; }
$SUDO service postgresql start >/dev/null
$AS_POSTGRES psql -q -v ON_ERROR_STOP=1 -f database/setup.sql
if ! $SUDO certmgr -list -c -m My 2>/dev/null | grep "CN=lanmero.localhost" >/dev/null; then
    mkdir -p run
    # Mono's store pairs the certificate with its key only when the key comes in PKCS#1 form
    openssl genrsa -traditional -out run/lanmero.key 2048 2>/dev/null
    openssl req -x509 -key run/lanmero.key -days 3650 -subj "/CN=lanmero.localhost/O=LANMERO" -out run/lanmero.crt
    openssl pkcs12 -export -in run/lanmero.crt -inkey run/lanmero.key -out run/lanmero.pfx -passout pass:lanmero \
        -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1
    $SUDO certmgr -add -c -m -p lanmero My run/lanmero.pfx >/dev/null
fi
