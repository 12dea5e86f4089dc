#!/bin/sh
# 打印机替身 (printer stand-in): starts cupsd with one default queue, LabelPrinter, on a file:
# device with the generic PostScript driver and A4 paper. Each print job overwrites the PostScript file
# given as $1 (default /tmp/labelprinter/job.ps); `gs` turns it into pictures.
set -e
out=${1:-/tmp/labelprinter/job.ps}
mkdir -p "$(dirname "$out")"
if ! grep -q '^FileDevice Yes' /etc/cups/cups-files.conf; then
    echo 'FileDevice Yes' >> /etc/cups/cups-files.conf
    pkill -x cupsd || true
    sleep 1
fi
mkdir -p /run/cups
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 1 30); do lpstat -r 2>/dev/null | grep -q 'is running' && break; sleep 1; done
lpadmin -p LabelPrinter -E -v "file:$out" -m drv:///sample.drv/generic.ppd -o PageSize=A4
lpadmin -d LabelPrinter
