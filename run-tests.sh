#!/usr/bin/env bash
# Builds every project and runs all tests under Mono, on a virtual display (the views are forms).
set -eo pipefail
cd "$(dirname "$0")"
dotnet build Solution.slnx -nologo -v q
export MONO_IOMAP=all OUTSIDE_PROGRAMS_LOG="$PWD/build/outside-programs.log"
# The runner sits beside the build, and runs there, so that the code finds its data where it
# looks for it: relative to the program's folder and to the working folder.
cp -n "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/* build/bin/
(cd build/bin && xvfb-run -a mono xunit.console.exe Tests.dll -noappdomain) | tee build/test-output.txt
# One plain closing line: "N passed, N failed".
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' build/test-output.txt |
	awk '{ print "Tests: " ($1 - $2 - $3 - $4) " passed, " ($2 + $3) " failed" }'
