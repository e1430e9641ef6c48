#!/bin/sh
# Stand-in for Microsoft SQL Server: example run. Starts the stand-in on a fresh data folder with the
# demo database (demo.sql), runs Example.cs under Mono's SqlClient against it, then stops it.
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=${PORT:-14333}
work=$(mktemp -d)
dotnet build "$here/../SqlServerStandIn.csproj" -v q -nologo > "$work/build.log" || { cat "$work/build.log"; exit 1; }
dotnet "$here/../bin/Debug/net10.0/SqlServerStandIn.dll" --port "$port" --data "$work/data" "$here/demo.sql" > "$work/server.log" 2>&1 &
pid=$!
trap 'kill $pid 2>/dev/null; rm -rf "$work"' EXIT
for i in $(seq 1 50); do grep -q listening "$work/server.log" && break; sleep 0.2; done
cat "$work/server.log"
mcs -nologo -r:System.Data -out:"$work/Example.exe" "$here/Example.cs"
mono "$work/Example.exe" "$port"
