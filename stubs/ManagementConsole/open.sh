#!/usr/bin/env bash
# Opens the LANMERO settings snap-in as MMC would (MMC can't run here): builds the snap-in and the
# host example, registers the snap-in through its installer (InstallUtilSupport, given a Context as
# an install host gives it) and starts the host on that registration. Both use the service's
# registry (run/registry, the MONO_REGISTRY_PATH of scripts/service.sh), so the snap-in reads and
# saves the settings the service runs on; `bash scripts/service.sh start` writes them first.
set -euo pipefail
cd "$(dirname "$0")/../.."
export MONO_REGISTRY_PATH=$PWD/run/registry
BIN=$PWD/stubs/ManagementConsole/MmcHost/bin/Debug/net48
dotnet build -v q -nologo stubs/ManagementConsole/MmcHost/MmcHost.csproj >/dev/null
# MMC's own key, under which snap-ins register
mkdir -p "$MONO_REGISTRY_PATH/LocalMachine/software/wow6432node/microsoft/mmc/snapins"
csharp -r:"$BIN/Microsoft.ManagementConsole.dll" -r:"$BIN/FenvoMexSettings.dll" -r:System.Configuration.Install -e '
    var installer = new FenvoMexSettings.InstallUtilSupport();
    installer.Context = new System.Configuration.Install.InstallContext(null, new string[0]);
    installer.Install(new System.Collections.Hashtable());'
# In run/, where the snap-in writes its error file SnapIn.txt
cd run
exec mono "$BIN/MmcHost.exe" "FX:{b8ea823b-345c-4573-bf64-a38620568667}"
