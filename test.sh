#!/usr/bin/env bash
# Builds everything and runs every test suite; fails when any build or test fails. Starts MariaDB
# when it is not running, reloads the schema and demo data, and starts Xvfb when no DISPLAY is set.
set -euo pipefail
cd "$(dirname "$0")"
mysqladmin --silent ping >/dev/null 2>&1 || service mariadb start
mysql < 001_ClientXlabConsistency/db/schema.sql
mysql < 001_ClientXlabConsistency/db/demo.sql
if [ -z "${DISPLAY:-}" ]; then
	Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 &
	trap 'kill $!' EXIT
	export DISPLAY=:97
	sleep 2
fi
dotnet build -nologo -v q stubs/Wpds
dotnet build -nologo -v q 002_WebPortalServices/example
dotnet build -nologo -v q 001_ClientXlabConsistency/tests
dotnet test -nologo 002_WebPortalServices/tests
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
	001_ClientXlabConsistency/tests/bin/Debug/net48/ClientXlabConsistency.Tests.dll
