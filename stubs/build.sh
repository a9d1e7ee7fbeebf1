#!/usr/bin/env bash
# Builds the native stand-ins in stubs/.
set -euo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -o ModemLines/libModemLines.so ModemLines/modemlines.c -ldl
gcc -shared -fPIC -O2 -o SyComLib/libSyComLib.so SyComLib/sycomlib.c -lpthread
