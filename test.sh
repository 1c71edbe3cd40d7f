#!/usr/bin/env bash
# Builds everything and runs every test suite; fails when any build or test fails.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build -nologo -v q stubs/Wpds
dotnet build -nologo -v q 002_WebPortalServices/example
dotnet test -nologo 002_WebPortalServices/tests
