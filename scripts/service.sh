#!/usr/bin/env bash
# Starts or stops the FenvoMex service as its users run it, hosted by mono-service.
#   scripts/service.sh start   sets up the machine, builds, writes the settings into the service's
#                              registry key (run/registry, MONO_REGISTRY_PATH) and starts it
#   scripts/service.sh stop    stops it (SIGTERM to the pid in its lock file)
#   scripts/service.sh launch  starts it as built, on the settings its key holds (the snap-in's Start)
# The service writes its log in run/ (LANMEROShared.Logging names the file C:\Program Files\...).
# It starts the MVI and ES stand-in (stubs/VAServices) on 127.0.0.1:9280 beside it.
# LANMERO_PORT, LANMERO_CTL_PORT and LANMERO_WS_PORT move the ports from 9270, 9271 and 9280.
set -euo pipefail
cd "$(dirname "$0")/.."
ROOT=$PWD
export MONO_REGISTRY_PATH=$ROOT/run/registry
LOCK=$ROOT/run/FenvoMex.lock
STANDIN=$ROOT/run/VAServices.pid
PORT=${LANMERO_PORT:-9270}
CTL_PORT=${LANMERO_CTL_PORT:-9271}
WS_PORT=${LANMERO_WS_PORT:-9280}
BIN=$ROOT/FenvoMex/bin/Debug/net48

stop() {
    local pid
    pid=$(cat "$LOCK" 2>/dev/null || true)
    if [ -n "$pid" ] && kill -0 "$pid" 2>/dev/null; then
        kill -TERM "$pid"
        while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
    fi
    rm -f "$LOCK"
    if [ -f "$STANDIN" ]; then
        kill "$(cat "$STANDIN")" 2>/dev/null || true
        rm -f "$STANDIN"
    fi
}

launch() {
    mono stubs/VAServices/bin/Debug/net48/VAServices.exe "$WS_PORT" > run/VAServices.log 2>&1 &
    echo $! > "$STANDIN"
    (cd run && mono-service -l:"$LOCK" -d:"$ROOT/run" "$BIN/FenvoMex.exe")
    while [ ! -s "$LOCK" ]; do sleep 0.2; done
}

case "${1:-}" in
start)
    bash scripts/setup.sh
    dotnet build -v q -nologo LANMERO.slnx >/dev/null
    stop
    mkdir -p run/import/zip run/import/leie run/import/npi
    npi=$(csharp -r:"$BIN/LANMEROShared.dll" -e "print(Crypto.AES.Encrypt(\"$ROOT/run/import/npi;*.xlsx\"))")
    KEY=$MONO_REGISTRY_PATH/LocalMachine/system/currentcontrolset/services/fenvomex/parameters
    mkdir -p "$KEY"
    {
        echo "<values>"
        while read -r name value; do
            echo "<value name=\"$name\" type=\"string\">$value</value>"
        done <<SETTINGS
LANMEROPort $PORT
CtlPort $CTL_PORT
ZipServer 127.0.0.1
ZipDatabase VAZip
ZipUser lanmero
ZipPassword lanmero
LEIEServer 127.0.0.1
LEIEDatabase VALEIE
LEIEUser lanmero
LEIEPassword lanmero
ANSIServer 127.0.0.1
ANSIDatabase ANSI5010
ANSIUser lanmero
ANSIPassword lanmero
LogServer 127.0.0.1
LogDatabase VA_Audit
LogUser lanmero
LogPassword lanmero
STCServer 127.0.0.1
STCDatabase VA_STC
STCUser lanmero
STCPassword lanmero
CdwServer 127.0.0.1
CdwDatabase CDW
SSLName SUB;lanmero.localhost
MVIPKI SUB;lanmero.localhost
SSLNameVC TRACE=YES;WEBSERVICE=YES;PRECHECK=YES
MVIPKIVC NO
MVIURL http://127.0.0.1:$WS_PORT/mvi
ESURL http://127.0.0.1:$WS_PORT/es
ESUN lanmero
ESPW lanmero
IPWL 127.0.0.1
ImportUpdate Zip=;LEIE=;NPI=
ZipImportFolder $ROOT/run/import/zip;*.txt
LEIEImportFolder $ROOT/run/import/leie;*.csv
NPIImportFolder $npi
EnableLogging False
LogZeroLength False
LoggingDirectory $ROOT/run
AatServer
AatDatabase
AatDatabaseUsername
AatDatabasePassword
SETTINGS
        echo "</values>"
    } > "$KEY/values.xml"
    launch
    while ! ss -ltn | grep -q ":$PORT "; do sleep 0.2; done
    echo "FenvoMex started (pid $(cat "$LOCK")): TLS on $PORT (270/278) and 127.0.0.1:$CTL_PORT (control)"
    ;;
launch)
    launch
    echo "FenvoMex started (pid $(cat "$LOCK"))"
    ;;
stop)
    stop
    echo "FenvoMex stopped"
    ;;
*)
    echo "usage: $0 start|stop|launch" >&2
    exit 2
    ;;
esac
