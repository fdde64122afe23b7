#!/usr/bin/env bash
# Builds everything and runs all tests under Mono, windows on a virtual X display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build FactoryTest.sln
xvfb-run -a dotnet test FactoryTest.sln --no-build
