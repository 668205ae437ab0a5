#!/usr/bin/env python3
"""Stand-in for the vendor's update web server (http://updates.example/update.aspx and /service.php).

The editor's Update button (button8) asks update.aspx?version=<its version> for a flat JSON object (model, Title, readme,
readme2, url1, url2, Defurl, Highversion, Note1, Note2, Status1, Status2); the other forms' version check asks service.php
for {"version": ...}. This server answers both on 127.0.0.1 with objects built, on every request, from its settings file
(key = value lines, '#' starts a comment; `Highversion` is the latest version and service.php reports it as `version`).
The program's fixed URLs stay as they are: point `http_proxy` at this server (WebClient honours it), e.g.

    python3 update_server.py --settings settings.ini --port 8765 &
    cd src/bin/Debug/net48 && http_proxy=http://127.0.0.1:8765 xvfb-run -a mono TALBETO.exe

--port 0 picks a free port. The first line on stdout is "listening on 127.0.0.1:<port>"; then one line per request,
"GET <path>?<query>", written before the reply (to the file --log names, if given). Other paths get 404; a settings file
that can't be read gives 500.
"""
import argparse
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit

# The fields update.aspx answers with, in the order the editor writes them to its .DAD file.
UPDATE_FIELDS = ["model", "Title", "readme", "readme2", "url1", "url2", "Defurl",
                 "Highversion", "Note1", "Note2", "Status1", "Status2"]


def read_settings(path):
    settings = {}
    with open(path, encoding="utf-8") as f:
        for line in f:
            line = line.strip()
            if not line or line.startswith("#") or "=" not in line:
                continue
            key, value = line.split("=", 1)
            settings[key.strip()] = value.strip()
    return settings


class Handler(BaseHTTPRequestHandler):
    settings_path = None
    log = sys.stdout

    def do_GET(self):
        # Through a proxy the request line carries the whole URL; asked directly it is only the path.
        url = urlsplit(self.path)
        print("GET " + url.path + ("?" + url.query if url.query else ""), file=self.log, flush=True)
        try:
            settings = read_settings(self.settings_path)
        except OSError as e:
            self.send_error(500, str(e))
            return
        if url.path == "/update.aspx":
            # Only the fields the settings name are sent: a missing one reads as null in the editor.
            reply = {k: settings[k] for k in UPDATE_FIELDS if k in settings}
        elif url.path == "/service.php":
            reply = {"version": settings.get("Highversion", "")}
        else:
            self.send_error(404)
            return
        body = json.dumps(reply, ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, format, *args):
        pass


def main():
    here = os.path.dirname(os.path.abspath(__file__))
    parser = argparse.ArgumentParser(description="update web server stand-in")
    parser.add_argument("--settings", default=os.path.join(here, "settings.ini"))
    parser.add_argument("--port", type=int, default=8765)
    parser.add_argument("--log")
    args = parser.parse_args()
    Handler.settings_path = args.settings
    if args.log:
        Handler.log = open(args.log, "a", encoding="utf-8")
    server = HTTPServer(("127.0.0.1", args.port), Handler)
    print("listening on 127.0.0.1:%d" % server.server_port, flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    sys.exit(main())
