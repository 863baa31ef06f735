#!/bin/bash
# Builds the program, PL.Entities, the stand-ins in stubs/ and the tests, then runs the tests
# with Mono under a virtual X display (xvfb-run).
set -eu -o pipefail
cd "$(dirname "$0")"

dotnet build PL_CargaEntregaCamion.slnx

paquetes=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
runner="$paquetes/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
salida=$(mktemp)
estado=0
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/bin/Debug/net48/PL_CargaEntregaCamion.Tests.dll \
    -noshadow -noappdomain 2>&1 | tee "$salida" || estado=$?

# xunit's summary line, as "N passed, N failed"
grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$salida" | tail -1 |
    awk -F'[:,] *' '{ print "tests: " ($2 - $4 - $6 - $8) " passed, " ($4 + $6) " failed, " $8 " skipped" }'
rm -f "$salida"
exit $estado
