#!/usr/bin/env bash
# Builds everything and runs all tests under Mono: windows on a virtual X display, serial lines on
# ptys through the preloaded serial stand-in (stubs/serial), "\\" in paths as '/' (MONO_IOMAP); the
# tests start the device stand-ins and the update server stand-in.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build FactoryTest.sln
MONO_IOMAP=all LD_PRELOAD="$PWD/tests/FactoryTest.Tests/bin/Debug/net48/libptyserial.so" xvfb-run -a dotnet test tests/FactoryTest.Tests --no-build
