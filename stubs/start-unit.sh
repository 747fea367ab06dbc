#!/usr/bin/env bash
# Stand-in helper (not part of the tool): starts the stand-in air-conditioner unit.
# Builds ptyshim.so (load it into mono with LD_PRELOAD), links a pseudo-terminal pair with socat
# (the tool's side at PORT, the unit's side at /tmp/<name of PORT>.unit) and runs unit.py on the
# unit's side.
# Usage: start-unit.sh [VALUES_FILE] [PORT]     (defaults: stubs/unit.txt, /dev/ttyUSB7)
set -e
here=$(cd "$(dirname "$0")" && pwd)
file=${1:-$here/unit.txt}
port=${2:-/dev/ttyUSB7}
unit_side=/tmp/$(basename "$port").unit
[ "$here/ptyshim.so" -nt "$here/ptyshim.c" ] || gcc -shared -fPIC -o "$here/ptyshim.so" "$here/ptyshim.c" -ldl
socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$unit_side" &
socat_pid=$!
for i in $(seq 50); do [ -e "$unit_side" ] && [ -e "$port" ] && break; sleep 0.1; done
python3 "$here/unit.py" "$unit_side" "$file" &
unit_pid=$!
trap 'kill $unit_pid $socat_pid 2>/dev/null' EXIT
trap 'exit 0' TERM INT
wait $unit_pid
