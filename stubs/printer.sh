#!/usr/bin/env bash
# Stand-in for the user's printer: a CUPS queue named PDF that prints to PDF files with cups-pdf,
# made the default printer. Printed pages land in $HOME/PDF. Run as root.
set -e
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 1 30); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 1; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpoptions -d PDF >/dev/null
