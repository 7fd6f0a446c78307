#!/bin/bash
# Stand-in for the USB serial cable to a unit: links the pseudo-terminal /dev/ttyUSB<N> to the
# device simulator's Modbus port (stubs/DeviceSimulator) with socat, and builds modemlines.so, the
# LD_PRELOAD library that lets Mono's SerialPort open a pseudo-terminal.
#   bash stubs/serial-bridge.sh <N> [<modbus port>, default 5020]    runs until stopped (Ctrl-C, kill)
#   bash stubs/serial-bridge.sh --shim       only builds the library and prints its path
# Programs that use the port start with LD_PRELOAD=<that path>.
set -euo pipefail
dir=$(cd "$(dirname "$0")" && pwd)
shim="$dir/bin/modemlines.so"
if [ ! -e "$shim" ] || [ "$dir/modemlines.c" -nt "$shim" ]; then
  mkdir -p "$dir/bin"
  gcc -shared -fPIC -O2 -o "$shim.$$" "$dir/modemlines.c" -ldl
  mv "$shim.$$" "$shim"
fi
if [ "${1:-}" = "--shim" ]; then
  echo "$shim"
  exit 0
fi

link="/dev/ttyUSB${1:?usage: serial-bridge.sh <N> [port] | --shim}"
[ -e "$link" ] && { echo "$link exists already" >&2; exit 1; }
socat pty,link="$link",raw,echo=0 tcp:127.0.0.1:"${2:-5020}" &
socat=$!
trap 'exit 1' TERM INT HUP
trap 'kill $socat 2>/dev/null; wait $socat 2>/dev/null; rm -f "$link"' EXIT
for i in $(seq 50); do [ -e "$link" ] && break; sleep 0.1; done
# Keep the line open here: socat ends when the last user of the terminal closes it, and the
# programs open and close the port several times.
exec 3<>"$link"
echo "$link -> 127.0.0.1:${2:-5020} (LD_PRELOAD=$shim)"
wait $socat
