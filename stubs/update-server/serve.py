# Stand-in for the update server: serves the files of this folder on 127.0.0.1 to a program
# started with http_proxy=http://127.0.0.1:PORT, which sends the full URL in the request line
# ("GET http://updates.example/PPaintAnimUpdate.xml HTTP/1.1"); the path of that URL names the
# file. Usage: python3 serve.py [PORT]  (default 8080)
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit

FOLDER = os.path.dirname(os.path.abspath(__file__))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        # The path of the URL, without its leading slash, must name a file of this folder
        name = urlsplit(self.path).path.lstrip("/")
        path = os.path.join(FOLDER, name)
        if not name or "/" in name or not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as f:
            body = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml" if name.endswith(".xml") else "application/octet-stream")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8080
    HTTPServer(("127.0.0.1", port), Handler).serve_forever()
