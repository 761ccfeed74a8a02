#!/usr/bin/env python3
"""Stand-in for the internet that NetMgr reaches; it is not those sites.

Listens on 127.0.0.1 port 80. /ncsi.txt answers the text of the probe that
NetMgr.InternetConnected reads; a request to the host checkip.dyndns.org answers
"Current IP Address: <the caller's address>"; any other path is a file of the folder given
as the first argument (default /tmp/april-www), so that a download gets real bytes.
stubs/hosts.sh points the names at this machine.
"""
import functools
import http.server
import os
import sys

FOLDER = sys.argv[1] if len(sys.argv) > 1 else "/tmp/april-www"


class Handler(http.server.SimpleHTTPRequestHandler):
    def do_GET(self):
        host = (self.headers.get("Host") or "").split(":")[0]
        if host == "checkip.dyndns.org":
            return self.answer("Current IP Address: " + self.client_address[0])
        if self.path == "/ncsi.txt":
            return self.answer("Microsoft NCSI")
        return super().do_GET()

    def answer(self, text):
        body = text.encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


os.makedirs(FOLDER, exist_ok=True)
http.server.ThreadingHTTPServer(("127.0.0.1", 80), functools.partial(Handler, directory=FOLDER)).serve_forever()
