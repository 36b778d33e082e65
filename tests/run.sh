#!/usr/bin/env bash
# Builds everything and runs all tests: first the tests that need no database server, then the
# SQL Server stand-in on a fresh database and the rest; the tests run under Mono in Xvfb, with the
# mail program stand-in first on PATH. Prints "N passed, N failed" and exits non-zero on a failure.
set -u
cd "$(dirname "$0")/.."
dotnet build -nologo -v q stubs/SqlServer || exit 1
dotnet build -nologo -v q tests/CrmSystems.Tests || exit 1

work=$(mktemp -d)
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
tests=tests/CrmSystems.Tests/bin/Debug/net48/CrmSystems.Tests.dll
export PATH="$PWD/stubs/mail:$PATH" CRM_MAIL_FILE="$work/mail.txt" MONO_IOMAP=all

xvfb-run -a mono "$runner" "$tests" -trait "Server=none" -xml "$work/none.xml"
rc1=$?

dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$work/test.db" db/CrmSystems.sql > "$work/sqlserver.log" 2>&1 &
server=$!
for i in $(seq 50); do grep -q "stand-in:" "$work/sqlserver.log" && break; sleep 0.2; done
xvfb-run -a mono "$runner" "$tests" -notrait "Server=none" ${XUNIT_ARGS:-} -xml "$work/server.xml"
rc2=$?
kill $server

cat "$work"/*.xml | grep -o '<assembly [^>]*>' | awk '
  { match($0, / passed="[0-9]+"/); p += substr($0, RSTART + 9, RLENGTH - 10)
    match($0, / failed="[0-9]+"/); f += substr($0, RSTART + 9, RLENGTH - 10) }
  END { print p + 0 " passed, " f + 0 " failed" }'
rm -rf "$work"
[ $rc1 -eq 0 ] && [ $rc2 -eq 0 ]
