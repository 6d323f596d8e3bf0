#!/bin/bash
# Stand-in devices for PseudoTerm's tests and hand runs; not part of the program.
#
#   stubs/devices.sh start   builds stubs/obj/libttyshim.so (stubs/ttyshim.c) and starts, all echoing what they get:
#                            - a serial device: a socat pty linked as $PT_SERIAL (default /dev/ttyUSB9),
#                              its other end played by socat itself, echoing;
#                            - a UDP peer on 127.0.0.1:$PT_UDP_PORT (default 47101);
#                            - a TCP server on 127.0.0.1:$PT_TCP_PORT (default 47102).
#   stubs/devices.sh stop    stops what start started and removes the link.
#
# Mono's SerialPort can open the pty only with the library preloaded into the program (or test host):
#   LD_PRELOAD=$PWD/stubs/obj/libttyshim.so mono src/bin/Debug/net48/PseudoTerm.exe
# Needs: socat, gcc (Debian packages), root to make the link under /dev.
# It only ever makes /dev/ttyUSB<N> links; it refuses any other name and any real device.
set -e
cd "$(dirname "$0")"
OBJ=$PWD/obj
SERIAL=${PT_SERIAL:-/dev/ttyUSB9}
UDP_PORT=${PT_UDP_PORT:-47101}
TCP_PORT=${PT_TCP_PORT:-47102}

# Starts one socat in the background, remembers its pid, waits for its notice
run() {
  local name=$1 ready=$2; shift 2
  socat -d -d "$@" >"$OBJ/$name.log" 2>&1 &
  echo $! >"$OBJ/$name.pid"
  for _ in $(seq 50); do
    grep -q "$ready" "$OBJ/$name.log" && return 0
    kill -0 "$(cat "$OBJ/$name.pid")" 2>/dev/null || break
    sleep 0.1
  done
  echo "devices.sh: $name did not start:" >&2; cat "$OBJ/$name.log" >&2; exit 1
}

stop() {
  for f in "$OBJ"/*.pid; do
    [ -e "$f" ] || continue
    pid=$(cat "$f")
    if [ "$(cat /proc/"$pid"/comm 2>/dev/null)" = socat ]; then kill "$pid"; fi
    rm -f "$f"
  done
  if [ -L "$SERIAL" ]; then rm -f "$SERIAL"; fi
}

case "$1" in
start)
  case "$SERIAL" in /dev/ttyUSB[0-9]*) ;; *) echo "devices.sh: PT_SERIAL must be /dev/ttyUSB<N>" >&2; exit 1 ;; esac
  if [ -e "$SERIAL" ] && [ ! -L "$SERIAL" ]; then echo "devices.sh: $SERIAL is a real device; set PT_SERIAL" >&2; exit 1; fi
  mkdir -p "$OBJ"
  stop
  gcc -shared -fPIC -O2 -o "$OBJ/libttyshim.so" ttyshim.c -ldl
  run serial "starting data transfer" PTY,link="$SERIAL",raw,echo=0 PIPE
  run udp "receiving on" UDP4-RECVFROM:"$UDP_PORT",bind=127.0.0.1,reuseaddr,fork PIPE
  run tcp "listening on" TCP4-LISTEN:"$TCP_PORT",bind=127.0.0.1,reuseaddr,fork PIPE
  echo "serial $SERIAL, udp 127.0.0.1:$UDP_PORT, tcp 127.0.0.1:$TCP_PORT; preload $OBJ/libttyshim.so"
  ;;
stop)
  stop
  ;;
*)
  echo "usage: $0 start|stop" >&2; exit 2
  ;;
esac
