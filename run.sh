#!/usr/bin/env bash
# Starts the API server stand-in and the example host on loopback addresses; Ctrl+C stops both.
set -e
cd "$(dirname "$0")"
dotnet build examples/Host/Host.csproj
dotnet build stubs/MyApp.Api/MyApp.Api.csproj
dotnet stubs/MyApp.Api/bin/Debug/net10.0/MyApp.Api.dll --urls http://127.0.0.1:5081 &
API=$!
trap 'kill $API 2>/dev/null' EXIT
cd examples/Host
ASPNETCORE_ENVIRONMENT=Development dotnet bin/Debug/net10.0/Host.dll --urls http://127.0.0.1:5080
