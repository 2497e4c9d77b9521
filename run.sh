#!/usr/bin/env bash
# Builds and starts the program with the reader stand-in running in the background on
# 127.0.0.1:8160 and bridged to the serial device /dev/ttyS9 (socat, kept up), on the current DISPLAY
# or under xvfb-run when there is none. The stand-in stops when the program ends.
set -euo pipefail
cd "$(dirname "$0")"
# Without a sound card ALSA has no default device and Mono's player spins on each beep (蜂鸣): the
# beeps go to the sound card stand-in, ALSA's null device.
[ -e /dev/snd ] || export ALSA_CONFIG_PATH="$PWD/stubs/sound/asound.conf"
dotnet build DrataVel.Reader.Demo.csproj -c Release -nologo -v q
app=bin/Release/net48
pids=()
if [ -f stubs/ReaderSim/ReaderSim.csproj ]; then
    dotnet build stubs/ReaderSim/ReaderSim.csproj -c Release -nologo -v q
    mono stubs/ReaderSim/bin/Release/net48/ReaderSim.exe 8160 & pids+=($!)
    for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/8160) 2>/dev/null && break; sleep 0.2; done
    if command -v socat >/dev/null; then
        # The bridge ends when a side of it closes: it is started again until this script exits.
        (
            trap 'kill ${s:-} 2>/dev/null; exit' TERM
            while :; do socat pty,raw,echo=0,link=/dev/ttyS9 tcp:127.0.0.1:8160 & s=$!; wait $s || true; sleep 0.3; done
        ) & pids+=($!)
    fi
fi
trap 'for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done' EXIT
cd "$app"
# The language switch restarts the program (Application.Restart runs it again by its full path): wait for that one too.
run="mono DrataVel.Reader.Demo.exe; while pgrep -f '^[^ ]*mono $PWD/DrataVel\.Reader\.Demo\.exe' >/dev/null; do sleep 1; done"
if [ -n "${DISPLAY:-}" ]; then
    MONO_IOMAP=all bash -c "$run"
else
    MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x900x24" bash -c "$run"
fi
