#!/bin/bash
# Builds everything and runs all tests, with the stand-in servers the tests need.
set -e
cd "$(dirname "$0")"
source stubs/servers/env.sh
trap stop_servers EXIT
start_servers
xvfb-run -a dotnet test Ktima.sln "$@"
