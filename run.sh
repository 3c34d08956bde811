#!/usr/bin/env bash
# Starts the console shell stand-in with the view:
#   bash run.sh [computer] [-Group computer...] [-Config Key=value]... [view flags]
# It builds first, and uses a virtual display when there is no display.
set -e
cd "$(dirname "$0")"
dotnet build Solution.slnx -nologo -v q > build.log || { cat build.log; exit 1; }
export MONO_IOMAP=all OUTSIDE_PROGRAMS_LOG="${OUTSIDE_PROGRAMS_LOG:-$PWD/build/outside-programs.log}"
cd build/bin
if [ -z "$DISPLAY" ]; then
	exec xvfb-run -a mono ConsoleShell.exe "$@"
fi
exec mono ConsoleShell.exe "$@"
