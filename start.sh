#!/usr/bin/env bash
# Starts LannoTia here: builds it, starts the stubs/WebSites stand-in server on 127.0.0.1 and runs the
# program with Mono, through that server (http_proxy) and the stubs/mono-webkit browser engine.
# The program keeps App.config in its current folder, so it runs from a writable one: $LANNOTIA_HOME
# (default ~/LannoTia).
set -e
root="$(cd "$(dirname "$0")" && pwd)"
port=8089
dotnet build "$root/LannoTia.sln" -nologo -v q

mono "$root/stubs/WebSites/bin/Debug/net48/WebSites.exe" "$port" &
server=$!
trap 'kill "$server"' EXIT
until (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do sleep 0.2; done

home="${LANNOTIA_HOME:-$HOME/LannoTia}"
mkdir -p "$home" && cd "$home"
http_proxy="http://127.0.0.1:$port" MONO_BROWSER_ENGINE=webkit MONO_IOMAP=all \
    MONO_PATH="$root/stubs/mono-webkit/bin/Debug/net48" mono "$root/src/bin/Debug/net48/LannoTia.exe"
