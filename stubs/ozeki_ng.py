# Stands in for the Ozeki NG SMS Gateway's HTTP API: GET /api?action=sendmessage.
# Usage: python3 stubs/ozeki_ng.py PORT USERNAME PASSWORD
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qsl

port, username, password = sys.argv[1:4]


class Gateway(BaseHTTPRequestHandler):
    def do_GET(self):
        q = dict(parse_qsl(self.path.partition("?")[2]))
        if (q.get("username"), q.get("password")) != (username, password):
            code = 1
        else:
            code = 0
            print(q["recipient"], q["messagedata"], q.get("sendondate", ""), sep="\t", flush=True)
        self.send_response(200)
        self.end_headers()
        self.wfile.write(f"<response><statuscode>{code}</statuscode></response>".encode())


HTTPServer(("127.0.0.1", int(port)), Gateway).serve_forever()
