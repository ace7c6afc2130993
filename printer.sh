#!/bin/bash
# Mono's printing, print preview included, needs a printer: start CUPS with a PDF printer as the default.
running() { lpstat -r 2>/dev/null | grep -q "scheduler is running"; }
if ! running; then
	/usr/sbin/cupsd
	for i in $(seq 1 20); do running && break; sleep 0.5; done
fi
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF
