#!/bin/sh
# Stand-in for the shop's invoice printer (a device): Debian's CUPS with the cups-pdf printer
# "PDF" (packages cups, printer-driver-cups-pdf). Its jobs land as PDF files in ~/PDF/.
# Starts the CUPS server when it is not running and adds the printer.
set -e
pgrep -x cupsd >/dev/null || /usr/sbin/cupsd
for i in 1 2 3 4 5 6 7 8 9 10; do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E
