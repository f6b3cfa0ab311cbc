"""Support shared by the small stand-ins that answer JSON over HTTP on 127.0.0.1 (stubs/Dojo,
stubs/Cashmatic, stubs/EmailVerification): the settings.json beside a stand-in, a request handler
that reads and answers JSON, and the server."""
import json, os
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler


def settings(script):
    return json.load(open(os.path.join(os.path.dirname(os.path.abspath(script)), 'settings.json')))


class JsonHandler(BaseHTTPRequestHandler):
    def answer(self, status, body):
        data = json.dumps(body).encode()
        self.send_response(status)
        self.send_header('Content-Type', 'application/json')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def request_json(self):
        return json.loads(self.rfile.read(int(self.headers.get('Content-Length', 0))) or b'{}')

    def log_message(self, *args):
        pass


def serve(port, handler):
    ThreadingHTTPServer(('127.0.0.1', port), handler).serve_forever()
