#!/usr/bin/env bash
# Builds everything, starts the stand-in video site (stubs/VideoSite) on a free loopback port and
# points http_proxy at it, then runs the tests ("test") or the program ("start").
set -e
cd "$(dirname "$0")"
need=""
command -v mono >/dev/null || need="$need mono-complete"
if [ "$1" = test ] && ! command -v xvfb-run >/dev/null; then need="$need xvfb xauth"; fi
if [ -n "$need" ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
dotnet build -nologo -v q tests/Tests.csproj
dotnet build -nologo -v q stubs/VideoSite/VideoSite.csproj
port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
rate=$([ "$1" = test ] && echo 400000 || echo 15000)
mono stubs/VideoSite/bin/Debug/net48/VideoSite.exe "$port" stubs/videos "$rate" &
site=$!
trap 'kill $site' EXIT
export http_proxy=http://127.0.0.1:$port
case "$1" in
    test)
        cd tests/bin/Debug/net48
        xvfb-run -a mono xunit.console.exe Tests.dll -noappdomain -parallel none ;;
    start)
        cd src/bin/Debug/net48 && mono minidownloader.exe ;;
    *)
        echo "usage: run.sh test|start" ;;
esac
