#!/bin/bash
# Starts SupervisionTool on this machine with what it needs: builds it, lays the sample system
# (stubs/SampleSystem) into the data folder under run/drive on the first start, starts the
# stand-ins (SMTP server on 127.0.0.1:2525, terminals 127.0.0.11-13, the ping-silent terminal
# 127.0.0.14) and runs the exe under Mono, on $DISPLAY or, without one, on a new Xvfb display.
# The stand-ins stop when the program ends. Run as root (port 443 and the iptables rule).
set -e
cd "$(dirname "$0")"
root="$PWD/run"

dotnet build -nologo -v q src/SupervisionTool.csproj

case "${LANG:-C}" in C|C.*|POSIX) export LANG=en_US.UTF-8 ;; esac
export SystemDrive="$root/drive" MONO_IOMAP=all
mkdir -p "$SystemDrive/Valbeto/CalreRix/SystemData" "$root/mail" "$root/terminal/rec11"
[ -d "$SystemDrive/Valbeto/CalreRix/SystemData/SampleSystem" ] ||
    cp -r stubs/SampleSystem "$SystemDrive/Valbeto/CalreRix/SystemData/SampleSystem"

# What each terminal answers (stubs/terminal.py reads this file again for every request).
touch "$root/terminal/rec11/case1.wav" "$root/terminal/rec11/case2.wav"
[ -f "$root/terminal/terminals.json" ] || cat > "$root/terminal/terminals.json" <<EOF
{"terminals": {
  "127.0.0.11": {"id": "admin", "pw": "admin", "recordings": "$root/terminal/rec11"},
  "127.0.0.12": {"trouble_id": "trouble", "trouble_pw": "trouble", "mount": 4095, "fault": 8198},
  "127.0.0.13": {"id": "admin", "pw": "admin", "waiting": ["127.0.0.21", "127.0.0.22"]}
}}
EOF

pids=()
stop() {
    kill "${pids[@]}" 2>/dev/null || true
    bash stubs/silent_terminal.sh off 127.0.0.14 || true
}
trap stop EXIT

/usr/bin/python3 stubs/smtp_server.py --port 2525 --mode plain --user alert --password alert-pass \
    --folder "$root/mail" > "$root/smtp.log" 2>&1 &
pids+=($!)
/usr/bin/python3 stubs/terminal.py "$root/terminal/terminals.json" 10100 10101 > "$root/terminal/terminal.log" 2>&1 &
pids+=($!)
bash stubs/silent_terminal.sh on 127.0.0.14 || echo "no ping-silent terminal (needs root and iptables)" >&2

exe=src/bin/Debug/net48/SupervisionTool.exe
trap 'exit 130' INT TERM
if [ -n "$DISPLAY" ]; then
    mono "$exe" &
else
    xvfb-run -a -s "-screen 0 1280x1024x24" mono "$exe" &
fi
pids+=($!)
wait $!
