#!/usr/bin/env bash
# Stand-in helper, not part of the product: runs a command with the gas detector's stand-in
# (stubs/DeviceStandIn) answering Modbus RTU on a socat pty pair. The configurator's end is linked
# at /dev/ttyUSB41 (exported as DEVICE_PORT; SerialPort.GetPortNames lists it), the device's end at
# /tmp/ttyDEV41. LD_PRELOAD carries the ioctl shim (stubs/ptyshim.c, built here with gcc) that lets
# Mono's SerialPort open a pty. The stand-in prints one line per request to /tmp/device41.log.
# Usage: stubs/with-device.sh [--firmware 0x0235] [--errors e1,e2,e3,e4] <command...>
# Returns the command's exit code; what it started is stopped by process id when it ends.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
port=${DEVICE_PORT:-/dev/ttyUSB41}                # another /dev/ttyUSBnn lets two runs go side by side
device_end=/tmp/ttyDEV${port##*/ttyUSB}
log=/tmp/device${port##*/ttyUSB}.log

device_args=()
while [ $# -gt 1 ] && [[ "$1" == --* ]]; do
  device_args+=("$1" "$2")
  shift 2
done
if [ $# -eq 0 ]; then
  echo "usage: $0 [--firmware 0x0235] [--errors e1,e2,e3,e4] <command...>" >&2
  exit 2
fi

shim="$here/bin/ptyshim.so"
if [ ! -f "$shim" ] || [ "$here/ptyshim.c" -nt "$shim" ]; then
  mkdir -p "$here/bin"
  gcc -shared -fPIC -O2 -o "$shim" "$here/ptyshim.c" -ldl
fi
if ! out=$(dotnet build "$here/DeviceStandIn/DeviceStandIn.csproj" -nologo -v q 2>&1); then
  echo "$out" >&2
  exit 1
fi

socat_pid=
device_pid=
cleanup() {
  if [ -n "$device_pid" ]; then kill "$device_pid" 2>/dev/null || true; wait "$device_pid" 2>/dev/null || true; fi
  if [ -n "$socat_pid" ]; then kill "$socat_pid" 2>/dev/null || true; wait "$socat_pid" 2>/dev/null || true; fi
}
trap cleanup EXIT
trap 'exit 130' INT TERM HUP

rm -f "$port" "$device_end"                     # links left by a run that was killed
socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$device_end" &
socat_pid=$!
for _ in $(seq 50); do
  [ -e "$port" ] && [ -e "$device_end" ] && break
  sleep 0.1
done
mono "$here/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe" "$device_end" ${device_args[@]+"${device_args[@]}"} >"$log" 2>&1 &
device_pid=$!
for _ in $(seq 100); do
  grep -q "stand-in on" "$log" && break
  kill -0 "$device_pid" 2>/dev/null || { cat "$log" >&2; exit 1; }
  sleep 0.1
done
echo "device stand-in on $port, log: $log" >&2

export DEVICE_PORT="$port"
export LD_PRELOAD="$shim${LD_PRELOAD:+:$LD_PRELOAD}"
# The command runs in the background (stdin kept) so that a signal to this script is handled at
# once: it is passed on to the command by its process id, then the helpers are stopped.
"$@" <&0 &
command_pid=$!
trap 'kill -TERM "$command_pid" 2>/dev/null || true' INT TERM HUP
rc=0
wait "$command_pid" || rc=$?
while kill -0 "$command_pid" 2>/dev/null; do
  rc=0
  wait "$command_pid" || rc=$?
done
exit $rc
