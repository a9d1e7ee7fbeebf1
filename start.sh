#!/usr/bin/env bash
# Builds the stand-ins and the program, then starts it: on the display DISPLAY names, or else
# under Xvfb. COMn ports appear in the working directory.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
bash "$here/stubs/build.sh"
dotnet build "$here/VirtualMux/VirtualMux.csproj" >/dev/null
export LD_PRELOAD="$here/stubs/ModemLines/libModemLines.so"
if [ -n "${DISPLAY:-}" ]; then
  mono "$here/VirtualMux/bin/Debug/net48/VirtualMux.exe"
else
  xvfb-run -a mono "$here/VirtualMux/bin/Debug/net48/VirtualMux.exe"
fi
