#!/bin/bash
# Build and test: database elvania_test (recreated), the site on 127.0.0.1:8081, dotnet test.
source "$(dirname "$0")/common.sh"
install_missing
db_ready elvania_test fresh
[ -f "$ROOT/tests/data.sql" ] && db_load elvania_test "$ROOT/tests/data.sql"
cd "$ROOT"
dotnet build -c Release tests/Elvania.Tests.csproj
TMP=$(mktemp -d)
trap 'stop_all; rm -rf "$TMP"' EXIT
cp -r web "$TMP/web"
sed -i 's/Database=elvania;/Database=elvania_test;/' "$TMP/web/web.config"
site "$TMP/web" 8081 "$TMP"
ELVANIA_URL=http://127.0.0.1:8081/ dotnet test -c Release --no-build tests/Elvania.Tests.csproj | tee "$TMP/test.log"
# The plain closing line: N passed, N failed.
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\),.*/\2 passed, \1 failed/p' "$TMP/test.log" | tail -1
