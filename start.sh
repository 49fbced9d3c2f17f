#!/usr/bin/env bash
# Builds the program and the OSM stand-in server, starts the server in the background on
# 127.0.0.1:${OSM_PORT:-8080} and the program pointed at it (OSM_SERVER).
set -eu
cd "$(dirname "$0")"
port="${OSM_PORT:-8080}"
dotnet build src/POI_Collector1 -nologo -v q
dotnet build stubs/OsmServer -nologo -v q
mono stubs/OsmServer/bin/Debug/net48/OsmServer.exe "$port" &
server=$!
trap 'kill $server' EXIT
sleep 1
MONO_IOMAP=all OSM_SERVER="http://127.0.0.1:$port" mono src/POI_Collector1/bin/Debug/net48/POI_Collector1.exe
