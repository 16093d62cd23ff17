#!/usr/bin/env bash
# Uruchamia bazę (db/start.sh), buduje i uruchamia testy: Mono, konsola xunit (net48), Xvfb, kultura pl-PL.
set -eu
cd "$(dirname "$0")/.."
bash db/start.sh
dotnet build tests/AKT3Edytor.Tests.csproj -nologo -v q
PAKIETY=$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')
WYNIKI=$(mktemp)
status=0
LANG=pl_PL.UTF-8 xvfb-run -a mono "$PAKIETY/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/bin/Debug/net48/AKT3Edytor.Tests.dll -xml "$WYNIKI" "$@" || status=$?
python3 - "$WYNIKI" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print(f"{a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors'))} failed, {a.get('skipped')} skipped")
PY
exit $status
