#!/usr/bin/env bash
# The start: runs All Clear System on the phone stand-in (the device console, under Mono) against the
# backend stand-in on 127.0.0.1:$PORT (5080 unless PORT is set), started here unless one answers there.
# The device's data folder (HOME) is ./data. Commands come from stdin: the keyboard or a piped file.
set -e
cd "$(dirname "$0")"
PORT="${PORT:-5080}"
APP=src/bin/Debug/net48/RALNONO.dll
CONSOLE=stubs/Android/Console/bin/Debug/net48/DeviceConsole.exe
SERVER=stubs/server/bin/Debug/net10.0/Server.dll

# Build when a built file is missing or older than a source file.
for built in "$APP" "$CONSOLE" "$SERVER"; do
    if [ ! -f "$built" ] || [ -n "$(find src stubs \( -name bin -o -name obj \) -prune -o -type f -newer "$built" -print -quit)" ]; then
        dotnet build RALNONO.sln >&2
        break
    fi
done

answers() { (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; }

mkdir -p data
if ! answers; then
    dotnet "$SERVER" --urls "http://127.0.0.1:$PORT" > data/server.log 2>&1 &
    server=$!
    trap 'kill $server 2>/dev/null' EXIT
    for i in $(seq 100); do
        answers && break
        kill -0 $server 2>/dev/null || { cat data/server.log >&2; exit 1; }
        sleep 0.2
    done
    echo "server on 127.0.0.1:$PORT (log: data/server.log)" >&2
fi

export RALNONO_SERVER="http://127.0.0.1:$PORT"
export HOME="$PWD/data"
mono "$CONSOLE" "$APP"
