#!/usr/bin/env python3
"""Stand-in for the maker's update server (README, "Stand-ins"); not the real server.

Answers the two form-encoded POSTs the program sends (HomeController.checkToolUpdate and
loadNewVersion):
  firmware/loadNewToolUpdateVersion   type=2, version=130          (the program itself)
  firmware/loadNewVersion             type, version, beta, isLoadBeta (controller firmware)
with FirmwareMessage JSON, {"msgState": 1, "error": null, "list": [Firmware, ...]}, computed from
a catalogue file read again at each request: the entries of the posted type whose (version, beta
number) is above the posted (version, beta), newest first. Beta entries (beta other than "0") are
offered only when isLoadBeta is 1 and the request is addressed to one of the catalogue's
"betaServers" (the program switches to its beta server when the beta setting is on). GET
/files/NAME serves the files the entries name from the catalogue's folder; fileURL, fileName,
fileSize and a missing md5 are filled in from that file.

The program keeps its server names: point it here with http_proxy=http://127.0.0.1:PORT, so the
requests arrive with absolute URLs; relative paths work as well.

    python3 update_server.py [--port 8080] [--catalogue catalogue.json]

It prints "listening on 127.0.0.1:PORT" once it accepts requests (--port 0 picks a free port).
"""
import argparse
import hashlib
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit


def hundredths(text):
    return round(float(str(text).replace(",", ".")) * 100)


def load_catalogue(path):
    with open(path, encoding="utf-8") as f:
        return json.load(f)


def newer_entries(catalogue, folder, fields, host, base):
    kind = int(fields["type"])
    posted = (hundredths(fields["version"]), int(fields.get("beta", "0") or 0))
    beta_ok = fields.get("isLoadBeta") == "1" and host.split(":")[0] in catalogue.get("betaServers", [])
    found = []
    for entry in catalogue.get("entries", []):
        beta = int(entry.get("beta", "0") or 0)
        if entry["type"] != kind or (beta and not beta_ok):
            continue
        if (hundredths(entry["version"]), beta) <= posted:
            continue
        firmware = dict(entry)
        name = os.path.basename(entry["file"])
        del firmware["file"]
        with open(os.path.join(folder, name), "rb") as f:
            data = f.read()
        firmware.setdefault("md5", hashlib.md5(data).hexdigest())
        firmware.update(fileName=name, fileSize=len(data), fileURL=base + "/files/" + name,
                        beta=str(beta))
        found.append(firmware)
    found.sort(key=lambda e: (hundredths(e["version"]), int(e["beta"])), reverse=True)
    return found


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def target(self):
        parts = urlsplit(self.path)
        host = parts.netloc or self.headers.get("Host", "localhost")
        return host, parts.path.lstrip("/")

    def reply(self, status, body, kind="application/json; charset=utf-8"):
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        host, path = self.target()
        length = int(self.headers.get("Content-Length", "0"))
        fields = {k: v[0] for k, v in parse_qs(self.rfile.read(length).decode("utf-8")).items()}
        if path not in ("firmware/loadNewToolUpdateVersion", "firmware/loadNewVersion"):
            self.reply(404, b"not found", "text/plain")
            return
        try:
            folder = os.path.dirname(os.path.abspath(self.server.catalogue))
            found = newer_entries(load_catalogue(self.server.catalogue), folder, fields, host,
                                  "http://" + host)
            message = {"msgState": 1, "error": None, "list": found}
        except (KeyError, ValueError) as e:
            message = {"msgState": 0, "error": "bad request: %s" % e, "list": []}
        self.reply(200, json.dumps(message, ensure_ascii=False).encode("utf-8"))

    def do_GET(self):
        host, path = self.target()
        folder = os.path.dirname(os.path.abspath(self.server.catalogue))
        name = os.path.join(folder, os.path.basename(path))
        if not path.startswith("files/") or not os.path.isfile(name):
            self.reply(404, b"not found", "text/plain")
            return
        with open(name, "rb") as f:
            self.reply(200, f.read(), "application/octet-stream")


def main():
    here = os.path.dirname(os.path.abspath(__file__))
    parser = argparse.ArgumentParser(description="update-server stand-in")
    parser.add_argument("--port", type=int, default=8080)
    parser.add_argument("--catalogue", default=os.path.join(here, "catalogue.json"))
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.daemon_threads = True
    server.catalogue = args.catalogue
    print("listening on 127.0.0.1:%d" % server.server_port, flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    sys.exit(main())
