#!/bin/sh
# Starts the stand-ins of stubs/ for the tests and the README's starts: the hosts entries
# (hosts.sh) and, in the background, the stand-in web server (server.py) on 127.0.0.1:80 serving
# the folder given as the first argument (default /tmp/april-www), unless one answers there already.
here=$(cd "$(dirname "$0")" && pwd)
sh "$here/hosts.sh"
up() { python3 -c 'import socket; socket.create_connection(("127.0.0.1", 80), 1)' 2>/dev/null; }
if ! up; then
  nohup python3 "$here/server.py" "${1:-/tmp/april-www}" > /tmp/april-server.log 2>&1 &
  for i in 1 2 3 4 5 6 7 8 9 10; do up && break; sleep 0.5; done
fi
up
