#!/usr/bin/env bash
# Builds the solution and runs every test project under Mono and one Xvfb server.
set -eu
cd "$(dirname "$0")/.."
dotnet build fenvavik.slnx -nologo -v q
# FTP server for the SendOrder tests: on 127.0.0.1, on a port free now, stopped by its pid at the end
export FTP_TEST_USER=sendorder FTP_TEST_PASS=sendorder FTP_TEST_DIR=$(mktemp -d)
export FTP_TEST_PORT=$(/usr/bin/python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p $FTP_TEST_PORT -u $FTP_TEST_USER -P $FTP_TEST_PASS -d $FTP_TEST_DIR -w >"$FTP_TEST_DIR.log" 2>&1 &
ftp_pid=$!
# One X server for all the test runs; -displayfd writes its display number once it takes clients
Xvfb -displayfd 1 -screen 0 1280x1024x24 -nolisten tcp >"$FTP_TEST_DIR.display" 2>/dev/null &
xvfb_pid=$!
trap 'kill $ftp_pid $xvfb_pid; rm -rf "$FTP_TEST_DIR" "$FTP_TEST_DIR.log" "$FTP_TEST_DIR.display"' EXIT
while [ ! -s "$FTP_TEST_DIR.display" ]; do sleep 0.1; done
export DISPLAY=:$(cat "$FTP_TEST_DIR.display")
for i in $(seq 50); do
  (exec 3<>/dev/tcp/127.0.0.1/$FTP_TEST_PORT) 2>/dev/null && break
  sleep 0.2
done
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
status=0
for dll in tests/*/bin/Debug/net48/*.Tests.dll; do
  MONO_IOMAP=all mono "$runner" "$dll" || status=1
done
exit $status
