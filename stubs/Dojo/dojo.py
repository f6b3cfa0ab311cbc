#!/usr/bin/env python3
"""Stand-in for Dojo's card terminal service, which the settings window asks (DojoApiUrl): HTTP on
127.0.0.1 (port in settings.json). Every request needs the header "Authorization: Basic <ApiKey>"
of settings.json, else 401. GET /terminals lists the terminals of settings.json; GET
/terminals/<terminalId> gives that one, or 404."""
import os, sys
from urllib.parse import unquote, urlparse
sys.path.insert(0, os.path.join(os.path.dirname(os.path.abspath(__file__)), '..'))
import jsonhttp

SETTINGS = jsonhttp.settings(__file__)


class Handler(jsonhttp.JsonHandler):
    def do_GET(self):
        if self.headers.get('Authorization', '') != 'Basic ' + SETTINGS['ApiKey']:
            return self.answer(401, {'title': 'Unauthorized'})
        parts = [unquote(p) for p in urlparse(self.path).path.strip('/').split('/')]
        if parts == ['terminals']:
            return self.answer(200, {'terminals': SETTINGS['Terminals']})
        found = [t for t in SETTINGS['Terminals'] if len(parts) == 2 and parts[0] == 'terminals' and t['terminalId'] == parts[1]]
        if found:
            return self.answer(200, found[0])
        self.answer(404, {'title': 'Not found'})


jsonhttp.serve(SETTINGS['Port'], Handler)
