#!/usr/bin/env bash
# Builds the site and its tests, serves a copy of the site with a fresh database on 127.0.0.1:8081
# (nginx + fastcgi-mono-server4 through run.sh) and runs the xunit tests against it.
set -e
cd "$(dirname "$0")"
dotnet build site -nologo -v q
dotnet build tests/CRM.Tests -nologo -v q
T=$(mktemp -d)
cp -r site "$T/site"; rm -f "$T/site/App_Data/crm.db"
setsid env SITE="$T/site" PORT=8081 FCGI=9001 ./run.sh > "$T/run.log" 2>&1 &
PID=$!
trap 'kill -- -$PID 2>/dev/null; sleep 1; rm -rf "$T"' EXIT
for i in $(seq 120); do curl -s -o /dev/null http://127.0.0.1:8081/Login.aspx && break; sleep 1; done
CRM_URL=http://127.0.0.1:8081 mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
  tests/CRM.Tests/bin/CRM.Tests.dll -noappdomain "$@"
