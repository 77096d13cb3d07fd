#!/usr/bin/env bash
# Builds everything and runs the tests under Mono and Xvfb, against the stand-in SQL Server of
# stubs/SqlServer started on port 14331 with an empty data folder of its own.
set -eu
cd "$(dirname "$0")/.."
dotnet build NotaDeEntrega.slnx -nologo -v q
data=$(mktemp -d)
dotnet stubs/SqlServer/bin/Debug/SqlServer.dll --port 14331 --data "$data" > "$data/server.log" &
server=$!
trap 'kill $server; rm -rf "$data"' EXIT
for _ in $(seq 150); do grep -q listening "$data/server.log" && break; sleep 0.2; done
cd tests/NotaDeEntrega.Tests/bin/Debug
# BROWSER=true: xdg-open, which Guardar Remito calls to show the folder, opens nothing here.
BROWSER=true LANG=es_AR.UTF-8 MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe NotaDeEntrega.Tests.dll "$@"
