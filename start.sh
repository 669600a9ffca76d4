#!/usr/bin/env bash
# Starts the program the way a bidder does: the server stand-in in the background on
# 127.0.0.1:18080 (the address in Config.ini), then the program with the start argument the
# platform's page makes for a seeded user (bidder01 unless another LoginId is given).
set -eu
cd "$(dirname "$0")"
ui=BridaLin.BidMaker.UI/bin/Debug/net48
srv=stubs/Server/bin/Debug/net48
if [ ! -f "$ui/BridaLin.BidMaker.UI.exe" ] || [ ! -f "$srv/BidMaker.Server.exe" ]; then
    dotnet build BidMaker.sln -nologo -v q
fi
export MONO_IOMAP=all
if ! (exec 3<>/dev/tcp/127.0.0.1/18080) 2>/dev/null; then
    (cd "$srv" && nohup mono BidMaker.Server.exe 18080 > server.log 2>&1 &)
    sleep 2
fi
# The CA key stand-in counts as inserted while its folder exists (README).
mkdir -p "${XDG_CONFIG_HOME:-$HOME/.config}/CryptoKit"
login=$(cd "$srv" && mono BidMaker.Server.exe --login "${1:-bidder01}")
cd "$ui"
if [ -n "${DISPLAY:-}" ]; then
    mono BridaLin.BidMaker.UI.exe "$login"
else
    xvfb-run -a -s "-screen 0 1280x800x24" mono BridaLin.BidMaker.UI.exe "$login"
fi
