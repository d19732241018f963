#!/usr/bin/env bash
# Starts the program: the SQL Server stand-in first, when nothing listens on its port yet.
# Settings: EVVEVIO_SQL_PORT (1433) and EVVEVIO_DATA (the stand-in's data folder, data/).
set -eu
cd "$(dirname "$0")"
port=${EVVEVIO_SQL_PORT:-1433}
data=${EVVEVIO_DATA:-$PWD/data}
export MONO_IOMAP=all
[ -f bin/MenuCommandApp.exe ] || dotnet build evveVio.sln -v q
if ! (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; then
  mkdir -p "$data"
  mono bin/SqlServerStandIn.exe --port "$port" --data "$data" > "$data/stand-in.log" 2>&1 &
  until grep -q listening "$data/stand-in.log" 2>/dev/null; do sleep 0.2; done
fi
exec mono bin/MenuCommandApp.exe "$@"
