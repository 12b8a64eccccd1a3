#!/bin/bash
# Stand-in for a printer: these machines have none. Installs CUPS with the cups-pdf
# backend, starts cupsd and adds a default queue "PDF"; what the program prints lands
# as a PDF file in ~/PDF. Run it once before ファイル → 印刷 where there is no printer.
set -e
if ! dpkg -s cups printer-driver-cups-pdf >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y cups printer-driver-cups-pdf
fi
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 1 20); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.5; done
lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
lpstat -p PDF -d
