#!/usr/bin/env bash
# Starts CalneVik as its users run it: under mono on an X display (Xvfb :99 when none is given), with
# wmdocker as the tray host and the stand-ins of stubs/bin on PATH. Build first: dotnet build CalneVik.slnx
cd "$(dirname "$0")"
export DISPLAY=${DISPLAY:-:99}
if ! xdpyinfo >/dev/null 2>&1; then
  Xvfb "$DISPLAY" -screen 0 1280x800x24 >/dev/null 2>&1 &
  sleep 1
fi
if [ -z "$(xdotool search --name '^Docker$' 2>/dev/null)" ]; then
  wmdocker >/dev/null 2>&1 &
  sleep 1
  W=$(xdotool search --name '^Docker$' | head -1)
  [ -n "$W" ] && xdotool windowmove "$W" 1240 760 windowmap "$W"
fi
mkdir -p "$HOME/Pictures"
export PATH="$PWD/stubs/bin:$PATH" MONO_IOMAP=all
exec mono src/CalneVik/bin/Debug/net48/CalneVik.exe "$@"
