# Stand-in for the licence server that the launcher's licence dialog asks (HTTP on
# 127.0.0.1:8089). It always refuses: every request is answered "-6" (user unknown).
from http.server import BaseHTTPRequestHandler, HTTPServer

class Refuse(BaseHTTPRequestHandler):
    def do_GET(self):
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.end_headers()
        self.wfile.write(b"-6")

HTTPServer(("127.0.0.1", 8089), Refuse).serve_forever()
