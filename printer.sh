#!/bin/bash
# Mono's printing, print preview included, needs a printer: start CUPS with a PDF printer as the default.
lpstat -r >/dev/null 2>&1 || { /usr/sbin/cupsd; sleep 1; }
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF
