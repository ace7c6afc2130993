#!/bin/bash
# Starts the program as a user would: builds it when a source is newer than the program, makes the
# working folder run/ with the database Debt2000NET.mdb (created from db/schema.sql when absent) and
# the letters and saved-letters folders, then runs it there under Mono. The program keeps its
# settings in run/config.xml; on the first start it asks for them (letters: run/letters, saved
# letters: run/saved). Without a display it runs under xvfb-run.
set -e
cd "$(dirname "$0")"
exe="$PWD/DebtManagerTest/bin/Debug/net48/DebtManagerTest.exe"
if [ ! -f "$exe" ] || [ -n "$(find DebtManagerTest v4HelperControls stubs \( -name '*.cs' -o -name '*.resx' -o -name '*.csproj' \) -newer "$exe" -print -quit)" ]; then
	dotnet build DebtManagerTest.slnx -nologo -v q
fi
if [ ! -f "$exe" ]; then
	echo "start.sh: $exe was not built (the program builds as an .exe once MainForm is in the build)" >&2
	exit 1
fi
bash printer.sh >/dev/null 2>&1 || true
mkdir -p run/letters run/saved
[ -f run/Debt2000NET.mdb ] || sqlite3 run/Debt2000NET.mdb < db/schema.sql
cd run
export MONO_IOMAP=all
export LANG=en_GB.UTF-8
export FONTCONFIG_FILE="$(cd .. && pwd)/fonts.conf"
if [ -z "$DISPLAY" ]; then
	exec xvfb-run -a mono "$exe" "$@"
fi
exec mono "$exe" "$@"
