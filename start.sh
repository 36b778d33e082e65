#!/usr/bin/env bash
# Starts CRM Systems on the current X display with what it needs: the SQL Server stand-in
# (stubs/SqlServer) on the database run/crm.db, made from db/CrmSystems.sql when it is missing,
# and the mail program stand-in (stubs/mail) first on PATH, writing to run/mail.txt.
set -e
cd "$(dirname "$0")"
dotnet build -nologo -v q CrmSystems.csproj >/dev/null
dotnet build -nologo -v q stubs/SqlServer >/dev/null
mkdir -p run
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll run/crm.db db/CrmSystems.sql > run/sqlserver.log 2>&1 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for i in $(seq 50); do grep -q "stand-in:" run/sqlserver.log && break; sleep 0.2; done
export PATH="$PWD/stubs/mail:$PATH" CRM_MAIL_FILE="$PWD/run/mail.txt" MONO_IOMAP=all
run=""; [ -n "${DISPLAY:-}" ] || run="xvfb-run -a"
$run mono bin/Debug/net48/CrmSystems.exe
