#!/bin/bash
# Builds everything and runs all tests, with the stand-in servers the tests need.
set -e
cd "$(dirname "$0")"
source stubs/servers/env.sh
start_servers
trap stop_servers EXIT
xvfb-run -a dotnet test Ktima.sln "$@"
