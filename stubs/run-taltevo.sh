#!/bin/sh
# Starts TALTEVO under Mono: pty shim preloaded (serial capture from stubs/board), stubs/ on PATH (Explorer.exe).
d=$(cd "$(dirname "$0")" && pwd)
make -s -C "$d/ptyshim" || exit
MONO_IOMAP=all PATH="$d:$PATH" LD_PRELOAD="$d/ptyshim/ptyshim.so" exec mono "$d/../TALTEVO/bin/Debug/net48/TALTEVO.exe" "$@"
