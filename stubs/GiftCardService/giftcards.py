#!/usr/bin/env python3
"""Stand-in for the outside gift card web service (IPosFJ, SOAP 1.1 over HTTP) on 127.0.0.1 (port in
settings.json), at any path. Every code of CardLength digits that starts with CardPrefix is a
printed card, not activated until AttivazioneGift activates it for an amount (valid ValidityDays);
the cards of settings.json "Cards" are activated ones (one has expired). InterrogaGift tells
whether a card exists (presenza S/N), its state (stato ATTIVA, NON ATTIVA, SCADUTA), balance
(valore) and expiry (data); DecrementaSaldo spends from the balance of an active card. The
credentials of each request must be User and Password. Nothing is kept across starts."""
import json, os, re, datetime, xml.etree.ElementTree as ET
from xml.sax.saxutils import escape
from decimal import Decimal
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler

SETTINGS = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'settings.json')))
NS = 'http://posvendor.example/IPosFJ'
cards = {c['Code']: {'balance': Decimal(str(c['Balance'])), 'expires': c['Expires']} for c in SETTINGS['Cards']}


def printed(code):
    return re.fullmatch(r'%s\d{%d}' % (SETTINGS['CardPrefix'], SETTINGS['CardLength'] - len(SETTINGS['CardPrefix'])), code or '') is not None


def state(card):
    return 'SCADUTA' if card['expires'] < datetime.date.today().isoformat() else 'ATTIVA'


def query(code):
    card = cards.get(code)
    if card:
        return [('presenza', 'S'), ('stato', state(card)), ('valore', card['balance']), ('data', card['expires'])]
    return [('presenza', 'S'), ('stato', 'NON ATTIVA'), ('valore', 0)] if printed(code) else [('presenza', 'N'), ('valore', 0)]


def activate(code, amount):
    if not printed(code) or code in cards:
        return [('attivazione', 'KO'), ('credito', 0), ('errore', 'The card is unknown or already active')]
    if amount <= 0:
        return [('attivazione', 'KO'), ('credito', 0), ('errore', 'The amount must be above zero')]
    expires = (datetime.date.today() + datetime.timedelta(days=SETTINGS['ValidityDays'])).isoformat()
    cards[code] = {'balance': amount, 'expires': expires}
    return [('attivazione', 'OK'), ('credito', amount)]


def decrement(code, amount):
    card = cards.get(code)
    if not card or state(card) != 'ATTIVA':
        return [('decremento', 'KO'), ('valoreResiduo', 0), ('errore', 'The card is not active')]
    if amount <= 0 or amount > card['balance']:
        return [('decremento', 'KO'), ('valoreResiduo', card['balance']), ('errore', 'The amount is above the balance')]
    card['balance'] -= amount
    return [('decremento', 'OK'), ('valoreResiduo', card['balance'])]


def xml(fields):
    # In the order of the data contracts' members: first those without an Order, by name.
    return ''.join('<%s>%s</%s>' % (k, escape(str(v)), k) for k, v in fields)


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = ET.fromstring(self.rfile.read(int(self.headers.get('Content-Length', 0))))
        request = next(iter(body.find('{http://schemas.xmlsoap.org/soap/envelope/}Body')))
        operation = request.tag.split('}')[1]
        value = lambda name: request.findtext('.//{%s}%s' % (NS, name)) or ''
        code, amount = value('codiceGift'), Decimal(value('importo') or '0')
        if (value('userName'), value('password')) != (SETTINGS['User'], SETTINGS['Password']):
            error = [('errore', 'Invalid credentials')]
            result = {'InterrogaGift': [('presenza', 'N'), ('valore', 0)] + error, 'AttivazioneGift': [('attivazione', 'KO'), ('credito', 0)] + error,
                      'DecrementaSaldo': [('decremento', 'KO'), ('valoreResiduo', 0)] + error}[operation]
        elif operation == 'InterrogaGift':
            result = query(code)
        elif operation == 'AttivazioneGift':
            result = activate(code, amount)
        else:
            result = decrement(code, amount)
        if operation == 'InterrogaGift':
            result += [('VoucherGeneratorId', SETTINGS['VoucherGeneratorId']), ('VoucherName', SETTINGS['VoucherName']),
                       ('VoucherMessage', SETTINGS['VoucherMessage'])]
        data = ('<?xml version="1.0" encoding="utf-8"?><s:Envelope xmlns:s="http://schemas.xmlsoap.org/soap/envelope/"><s:Body>'
                '<%sResponse xmlns="%s"><%sResult>%s</%sResult></%sResponse></s:Body></s:Envelope>'
                % (operation, NS, operation, xml(result), operation, operation)).encode()
        self.send_response(200)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


ThreadingHTTPServer(('127.0.0.1', SETTINGS['Port']), Handler).serve_forever()
