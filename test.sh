#!/usr/bin/env bash
# Builds the stand-ins and the program, then runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
bash stubs/build.sh
LD_PRELOAD="$PWD/stubs/ModemLines/libModemLines.so" xvfb-run -a dotnet test tests/VirtualMux.Tests --blame-hang-timeout 5m --blame-hang-dump-type none
