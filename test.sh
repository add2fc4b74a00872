#!/bin/bash
# Builds everything and runs all tests, with the stand-in servers the tests need.
# The build (and its NuGet restore) runs before the stand-in proxy is set in the environment.
set -e
cd "$(dirname "$0")"
dotnet build Ktima.sln
source stubs/servers/env.sh
trap stop_servers EXIT
start_servers
xvfb-run -a dotnet test Ktima.sln --no-build "$@"
