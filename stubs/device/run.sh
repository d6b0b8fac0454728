#!/bin/sh
# Device harness. Runs COMMAND with a private /dev that holds only basic nodes and the simulated
# transducer's port as /dev/ttyUSB0, so that the program can never open the machine's own serial
# ports (/dev/ttyS0 is the console on these machines). It starts simulator.py on a pseudo-terminal
# (its options from DEVICE_OPTIONS, its frame log to DEVICE_LOG or stderr), preloads ptyioctl.so so
# that Mono can open a pseudo-terminal, sets SystemRoot (Windows always has it), and stops the
# simulator when COMMAND ends. DEVICE=none leaves the simulator out: the private /dev then has no
# serial port. Needs root (a mount namespace), as CI has.
#   usage: stubs/device/run.sh COMMAND [ARGS...]
set -e
here=$(cd "$(dirname "$0")" && pwd)
work=$(mktemp -d)
trap 'kill $sim 2>/dev/null || true; rm -rf "$work"' EXIT
trap 'exit 1' HUP INT TERM
cc -shared -fPIC -O2 -o "$work/ptyioctl.so" "$here/ptyioctl.c" -ldl
PTY=
sim=
if [ "${DEVICE:-}" != none ]; then
    # shellcheck disable=SC2086
    python3 "$here/simulator.py" ${DEVICE_OPTIONS:-} >"$work/pty" 2>>"${DEVICE_LOG:-/dev/stderr}" &
    sim=$!
    while [ ! -s "$work/pty" ]; do kill -0 "$sim"; sleep 0.1; done
    PTY=$(cat "$work/pty")
fi
mkdir "$work/dev"
export PTY DEV="$work/dev" SystemRoot=/ LD_PRELOAD="$work/ptyioctl.so${LD_PRELOAD:+:$LD_PRELOAD}"
unshare -m sh -c '
    d=$DEV; mount -t tmpfs none "$d"
    for n in null zero random urandom tty; do touch "$d/$n"; mount --bind /dev/$n "$d/$n"; done
    mkdir "$d/pts" "$d/shm"; mount --bind /dev/pts "$d/pts"; mount --bind /dev/shm "$d/shm"
    ln -s pts/ptmx "$d/ptmx"; ln -s /proc/self/fd "$d/fd"
    if [ -n "$PTY" ]; then ln -s "$PTY" "$d/ttyUSB0"; fi
    mount --move "$d" /dev; exec "$@"' sh "$@"
