#!/usr/bin/env python3
"""Stand-in for the Cashmatic cash machine's web service, which the settings window logs in to:
HTTP on 127.0.0.1 (port in settings.json). POST /api/user/Login with JSON {username, password}
answers {"code": 0, "data": {"token": ...}} for the user of settings.json, else 401."""
import os, sys, uuid
sys.path.insert(0, os.path.join(os.path.dirname(os.path.abspath(__file__)), '..'))
import jsonhttp

SETTINGS = jsonhttp.settings(__file__)


class Handler(jsonhttp.JsonHandler):
    def do_POST(self):
        if self.path.rstrip('/') != '/api/user/Login':
            return self.answer(404, {'code': -1, 'message': 'unknown path'})
        login = self.request_json()
        if login.get('username') != SETTINGS['Username'] or login.get('password') != SETTINGS['Password']:
            return self.answer(401, {'code': 1, 'message': 'wrong user or password'})
        self.answer(200, {'code': 0, 'message': 'OK', 'data': {'token': uuid.uuid4().hex}})


jsonhttp.serve(SETTINGS['Port'], Handler)
