#!/usr/bin/env bash
# Stand-in for IIS: serves WebApi with nginx in front of fastcgi-mono-server4 (both from Debian) on
# 127.0.0.1:PORT (a free port when none is given). Builds the program when needed, creates its database
# App_Data/WebApi.sqlite from Database/Schema.sql when missing, and stays in the foreground until killed.
# Usage: bash stubs/host/start.sh [PORT]
set -euo pipefail
root=$(cd "$(dirname "$0")/../.." && pwd)
app=$root/WebApi
free_port() { python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])'; }
port=${1:-$(free_port)}
fcgi_port=$(free_port)

if [ ! -f "$app/bin/WebApi.dll" ] || [ -n "$(find "$root/MallModel" "$root/MallService" "$root/MELLETORService" "$root/WebApi" "$root/stubs" -newer "$app/bin/WebApi.dll" \( -name '*.cs' -o -name '*.csproj' \) -print -quit)" ]; then
    dotnet build "$app/WebApi.csproj" -nologo -v q "-clp:ErrorsOnly;NoSummary" >&2
fi
mkdir -p "$app/App_Data"
[ -f "$app/App_Data/WebApi.sqlite" ] || mono "$app/bin/SqlServerStandIn.exe" "$app/App_Data/WebApi.sqlite" "$root/Database/Schema.sql" >&2

run=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
sed -e "s|@PORT@|$port|g; s|@FCGI_PORT@|$fcgi_port|g; s|@APP@|$app|g" "$root/stubs/host/nginx.conf" > "$run/nginx.conf"
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$app"/ /socket=tcp:127.0.0.1:"$fcgi_port" &
nginx -p "$run" -c "$run/nginx.conf" -e stderr -g 'daemon off;' &
echo "WebApi: http://127.0.0.1:$port/"
wait
