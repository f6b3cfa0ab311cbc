#!/usr/bin/env python3
"""Stand-in for the outside e-mail verification service that the program's EmailVerificationService
calls: HTTP on 127.0.0.1 (port in settings.json). POST /verifications with JSON {Email, Template,
Language} "sends" the address a verification message of that template: it is refused (400) without
a template or a valid address, else kept with a token and answered {"Sent": true, "Token": ...}.
GET /verifications?email=... lists the messages sent to an address. Nothing is kept across starts."""
import os, re, sys, uuid
from urllib.parse import urlparse, parse_qs
sys.path.insert(0, os.path.join(os.path.dirname(os.path.abspath(__file__)), '..'))
import jsonhttp

SETTINGS = jsonhttp.settings(__file__)
sent = []


class Handler(jsonhttp.JsonHandler):
    def do_POST(self):
        if urlparse(self.path).path.rstrip('/') != '/verifications':
            return self.answer(404, {'Error': 'unknown path'})
        request = self.request_json()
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


jsonhttp.serve(SETTINGS['Port'], Handler)
