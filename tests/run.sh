#!/usr/bin/env bash
# Builds the client, the stand-in server and the tests, then runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/SmsPlatClient.Tests -nologo -v q
cd tests/SmsPlatClient.Tests/bin/Debug/net48
MONO_IOMAP=all xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" SmsPlatClient.Tests.dll -noshadow "$@"
