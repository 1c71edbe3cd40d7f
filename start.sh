#!/usr/bin/env bash
# Starts ClientXlabConsistency with Mono on the DISPLAY that is set. Starts MariaDB when it is not
# running and loads the schema and demo data when the xlab database does not exist yet.
set -euo pipefail
cd "$(dirname "$0")/001_ClientXlabConsistency"
mysqladmin --silent ping >/dev/null 2>&1 || service mariadb start
if ! mysql -e "USE xlab" 2>/dev/null; then
	mysql < db/schema.sql
	mysql < db/demo.sql
fi
dotnet build -nologo -v q ClientXlabConsistency.csproj
# Maps the form's "Microsoft Sans Serif" to a font of the same size, so the layout is as designed.
export FONTCONFIG_FILE="$PWD/fonts.conf"
exec mono bin/Debug/net48/ClientXlabConsistency.exe
