#!/usr/bin/env bash
# Starts the API server stand-in and the example host on loopback addresses; Ctrl+C stops both.
set -e
cd "$(dirname "$0")"
dotnet build examples/Host/Host.csproj
dotnet build stubs/MyApp.Api/MyApp.Api.csproj
trap 'kill 0' EXIT
dotnet run --no-build --project stubs/MyApp.Api -- --urls http://127.0.0.1:5081 &
ASPNETCORE_ENVIRONMENT=Development dotnet run --no-build --no-launch-profile --project examples/Host -- --urls http://127.0.0.1:5080
