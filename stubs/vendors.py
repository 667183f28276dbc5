#!/usr/bin/env python3
"""Stand-in for the vendors' APIs (Ubona, Visit Health, the ESB): on 127.0.0.1, answers every POST
with the path posted to, the Authorization header and the number of entries in the list."""
import json
from http.server import BaseHTTPRequestHandler, HTTPServer


class Vendor(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            data = json.loads(body)
        except ValueError:
            return self.reply(400, "text/plain", b"body is not JSON")
        entries = data.get("request", []) if isinstance(data, dict) else data
        reply = {"path": self.path, "authorization": self.headers.get("Authorization"), "entries": len(entries)}
        self.reply(200, "application/json", json.dumps(reply).encode())

    def reply(self, status, content_type, body):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", 8090), Vendor).serve_forever()
