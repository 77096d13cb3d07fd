#!/usr/bin/env bash
# Starts one program, NotaDeEntregaMeltenex or NotaDeEntregaCaltalin, with what it needs from
# stubs/: the stand-in SQL Server (left running on port 14330), and Xvfb where there is no display.
set -eu
cd "$(dirname "$0")"
programa=$1
dotnet build NotaDeEntrega.slnx -nologo -v q
if ! (echo > /dev/tcp/127.0.0.1/14330) 2>/dev/null; then
    dotnet stubs/SqlServer/bin/Debug/SqlServer.dll &
    for _ in $(seq 150); do (echo > /dev/tcp/127.0.0.1/14330) 2>/dev/null && break; sleep 0.2; done
fi
cd 00?_$programa/src/bin/Debug
export LANG=es_AR.UTF-8 MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then mono $programa.exe; else xvfb-run -a mono $programa.exe; fi
