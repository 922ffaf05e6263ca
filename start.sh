#!/usr/bin/env bash
# Starts GarveVel: makes sure PostgreSQL runs with db/ loaded and the SQL Server stand-in answers,
# builds the program if needed, then runs GarveVel.exe under mono.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
db/up.sh
exe=src/bin/Release/net48/GarveVel.exe
dotnet build src/GarveVel.csproj -c Release -v q -nologo
cd "$(dirname "$exe")" && exec mono GarveVel.exe
