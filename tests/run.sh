#!/bin/bash
# Runs the built launcher through its two jobs.
cd "$(dirname "$0")/.."
exe=bin/Debug/net48/Launcher.exe dns=bin/Debug/net48/dns.txt
passed=0 failed=0
check() { if [ "$1" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $2"; fi; }
launch() { out=$(TMPDIR=$PWD/bin PATH=$PWD/stubs:$PATH mono $exe 2>&1); rc=$?; }

printf ' 127.0.0.53 \n\n127.0.0.2\n' > $dns
launch
check "$([ $rc = 0 ] && grep -qx 'lo DNS servers: 127.0.0.53, 127.0.0.2' <<< "$out" && [ ! -e bin/*.ps1 ] && echo y)" "DNS servers set, temp script deleted"
: > $dns
launch
check "$([ $rc = 1 ] && grep -q dns.txt <<< "$out" && echo y)" "empty dns.txt exits 1"
rm $dns

xvfb-run -a sh -c "mono $exe & xdotool search --sync --name 'JalreVia Nornelix' key --window %1 Return; wait \$!" 2>/dev/null
check "$([ $? = 1 ] && echo y)" "launch failure shows the dialog and exits 1"

echo "$passed passed, $failed failed"
[ $failed = 0 ]
