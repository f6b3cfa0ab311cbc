#!/usr/bin/env python3
"""Stand-in for the outside e-mail verification service that the program's EmailVerificationService
calls: HTTP on 127.0.0.1 (port in settings.json). POST /verifications with JSON {Email, Template,
Language} "sends" the address a verification message of that template: it is refused (400) without
a template or a valid address, else kept with a token and answered {"Sent": true, "Token": ...}.
GET /verifications?email=... lists the messages sent to an address. Nothing is kept across starts."""
import json, os, re, uuid
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler
from urllib.parse import urlparse, parse_qs

SETTINGS = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'settings.json')))
sent = []


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body):
        data = json.dumps(body).encode()
        self.send_response(status)
        self.send_header('Content-Type', 'application/json')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        if urlparse(self.path).path.rstrip('/') != '/verifications':
            return self.answer(404, {'Error': 'unknown path'})
        request = json.loads(self.rfile.read(int(self.headers.get('Content-Length', 0))) or b'{}')
        if not request.get('Template') or not re.match(r'^[^@\s]+@[^@\s]+\.[^@\s]+$', request.get('Email') or ''):
            return self.answer(400, {'Sent': False, 'Error': 'a template and a valid e-mail address are needed'})
        message = dict(request, Token=uuid.uuid4().hex)
        sent.append(message)
        self.answer(200, {'Sent': True, 'Token': message['Token']})

    def do_GET(self):
        url = urlparse(self.path)
        if url.path.rstrip('/') != '/verifications':
            return self.answer(404, {'Error': 'unknown path'})
        email = parse_qs(url.query).get('email', [''])[0].lower()
        self.answer(200, [m for m in sent if m['Email'].lower() == email])

    def log_message(self, *args):
        pass


ThreadingHTTPServer(('127.0.0.1', SETTINGS['Port']), Handler).serve_forever()
