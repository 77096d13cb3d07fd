#!/usr/bin/env bash
# Starts one program, NotaDeEntregaMeltenex or NotaDeEntregaCaltalin, with what it needs from
# stubs/: the stand-in SQL Server (left running on port 14330), a stand-in printer (a cups-pdf queue
# named PDF, where no print queue exists), and Xvfb where there is no display.
set -eu
cd "$(dirname "$0")"
programa=$1
dotnet build NotaDeEntrega.slnx -nologo -v q
if ! (echo > /dev/tcp/127.0.0.1/14330) 2>/dev/null; then
    dotnet stubs/SqlServer/bin/Debug/SqlServer.dll &
    for _ in $(seq 150); do (echo > /dev/tcp/127.0.0.1/14330) 2>/dev/null && break; sleep 0.2; done
fi
# Mono reads the printers at its first print, so the queue is there before it starts.
if command -v cupsd >/dev/null; then
    pgrep -x cupsd >/dev/null || cupsd
    if [ -z "$(lpstat -e)" ]; then
        lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
        lpadmin -d PDF
    fi
fi
cd src/$programa/bin/Debug
export LANG=es_AR.UTF-8 MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then mono $programa.exe; else xvfb-run -a mono $programa.exe; fi
