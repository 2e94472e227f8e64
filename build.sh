#!/usr/bin/env bash
# Builds the camera-library stand-ins, the vision-host stand-in, the tool, the example and the
# tests; then runs the tests (./build.sh) or starts the example with the sample cameras
# (./build.sh example). Without a display both run under xvfb-run.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p build/native
gcc -Wall -O2 -shared -fPIC -o build/native/libGxIAPI.so stubs/GxIAPI/GxIAPI.c -lpthread
gcc -Wall -O2 -shared -fPIC -o build/native/libDxImageProc.so stubs/GxIAPI/DxImageProc.c
dotnet build -nologo -v q -c Release example/GxAcqToolExample.csproj
dotnet build -nologo -v q -c Release tests/GxAcqTool.Tests/GxAcqTool.Tests.csproj

display=()
if [ -z "${DISPLAY:-}" ]; then display=(xvfb-run -a -s "-screen 0 1024x768x24"); fi

if [ "${1:-}" = example ]; then
    export GXSTUB_CAMERAS="$PWD/stubs/cameras/cameras.txt"
    exec "${display[@]}" mono example/bin/Release/net48/GxAcqToolExample.exe
fi

packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
log=build/tests.log
status=0
"${display[@]}" mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/GxAcqTool.Tests/bin/Release/net48/GxAcqTool.Tests.dll -noshadow 2>&1 | tee "$log" || status=$?
# The runner's summary as a plain closing line.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" | tail -1 |
    { read -r total errors failed skipped && echo "Tests: $((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"; }
exit "$status"
