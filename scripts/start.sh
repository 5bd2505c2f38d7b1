#!/bin/bash
# Start: database elvania (schema loaded when new), the site on http://127.0.0.1:8080/ until Ctrl-C.
source "$(dirname "$0")/common.sh"
install_missing
db_ready elvania
cd "$ROOT"
dotnet build -c Release src/Elvania.csproj
TMP=$(mktemp -d)
trap 'stop_all; rm -rf "$TMP"' EXIT
trap 'exit 0' INT TERM
site "$ROOT/web" 8080 "$TMP"
echo "Sign in:  http://127.0.0.1:8080/login.aspx?USERCODE"
echo "The list: http://127.0.0.1:8080/elvania.aspx?Graf04,T,1,0,TODOS,"
echo "Ctrl-C stops the site."
wait
