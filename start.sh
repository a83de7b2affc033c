#!/usr/bin/env bash
# Builds and starts Kasei. It puts the host programs' stand-ins in place, starts the stub web
# server and points http_proxy at it, then runs mars.exe with mono: on $DISPLAY, or under
# xvfb-run on a 240x320 screen when there is none. The stub server stops when the program ends.
set -e
cd "$(dirname "$0")"
dotnet build src/mars.csproj -nologo -v q
dotnet build stubs/server/server.csproj -nologo -v q
out=$PWD/src/bin/Debug/net48
host=$(mktemp -d)
cp stubs/host/standin "$out/marsmap.exe"
cp stubs/host/standin "$host/xdg-open"
mkdir -p /windows && cp stubs/host/standin /windows/wmplayer.exe || echo "no \\windows\\wmplayer.exe stand-in: /windows is not writable"
port=${STUB_PORT:-8642}
mono stubs/server/bin/Debug/net48/stubserver.exe "$port" &
server=$!
trap 'kill $server; rm -rf "$host"' EXIT
export http_proxy=http://127.0.0.1:$port MONO_IOMAP=all PATH="$host:$PATH"
cd "$out"
if [ -n "$DISPLAY" ]; then
	mono mars.exe
else
	xvfb-run -a -s "-screen 0 240x320x24" mono mars.exe
fi
