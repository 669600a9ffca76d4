#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono (under Xvfb when there is no display).
# Ends with the line "N passed, N failed".
set -u
cd "$(dirname "$0")"
dotnet build BidMaker.sln -nologo -v q || exit 1
out=tests/BidMaker.Tests/bin/Debug/net48
rm -f "$out/TestResults.xml"
export MONO_IOMAP=all
runner=(mono "$out/xunit.console.exe" "$out/BidMaker.Tests.dll" -noappdomain -parallel none -xml "$out/TestResults.xml")
if [ -n "${DISPLAY:-}" ]; then
    "${runner[@]}"
else
    xvfb-run -a -s "-screen 0 1280x800x24" "${runner[@]}"
fi
rc=$?
if [ ! -f "$out/TestResults.xml" ]; then
    echo "0 passed, 1 failed"
    exit 1
fi
count() { grep -o "<assembly [^>]*" "$out/TestResults.xml" | grep -o " $1=\"[0-9]*\"" | grep -o "[0-9]*"; }
failed=$(( $(count failed) + $(count errors) ))
echo "$(count passed) passed, $failed failed"
[ "$failed" -eq 0 ] && exit $rc || exit 1
