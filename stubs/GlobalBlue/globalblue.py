#!/usr/bin/env python3
"""Stand-in for Global Blue's tax free service: HTTP on 127.0.0.1 (port in settings.json).
API: POST /api/token {username, password} gives a session token; GET /api/countries (with the
token) the countries it knows; GET /api/issues the forms issued since start. Issuing web app:
GET / is its start page; POST /integra (form fields sessiontoken, action=issue, issuemodel = the
issue request's JSON) checks the request and answers the page that sends the program's form its
events (window.external through JSB_SendEvent). Issued: EvtIC2ActionStatus issuing_start and
issuing_end, then EvtPdfPrint with the form's PDF (base64), its document id, amounts and the
traveller. Refused (shop unknown, traveller resident in the EU, purchase below the shop's minimum,
an item without goods classification in France): EvtWebAppError with the reason. The events are
also in the page as JSON (script id "events"), for a browser that runs no script. Nothing is kept
across starts."""
import json, os, uuid, time, base64
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler
from urllib.parse import parse_qs, urlparse

SETTINGS = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'settings.json')))
tokens, issues = {}, []


def pdf(lines):
    text = ' '.join('(%s) Tj 0 -16 Td' % l.replace('\\', '\\\\').replace('(', '\\(').replace(')', '\\)') for l in lines)
    stream = 'BT /F1 11 Tf 40 800 Td %s ET' % text
    objects = ['<< /Type /Catalog /Pages 2 0 R >>', '<< /Type /Pages /Kids [3 0 R] /Count 1 >>',
               '<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>',
               '<< /Length %d >>\nstream\n%s\nendstream' % (len(stream), stream), '<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>']
    out, offsets = '%PDF-1.4\n', []
    for i, o in enumerate(objects):
        offsets.append(len(out))
        out += '%d 0 obj\n%s\nendobj\n' % (i + 1, o)
    xref = len(out)
    out += 'xref\n0 %d\n0000000000 65535 f \n' % (len(objects) + 1) + ''.join('%010d 00000 n \n' % o for o in offsets)
    return (out + 'trailer\n<< /Size %d /Root 1 0 R >>\nstartxref\n%d\n%%%%EOF\n' % (len(objects) + 1, xref)).encode('latin-1', 'replace')


def refusal(issue):
    shop = SETTINGS['Shops'].get((issue.get('shop') or {}).get('shopId') or '')
    if not shop:
        return 'Unknown shop %s' % (issue.get('shop') or {}).get('shopId')
    country = ((issue.get('traveller') or {}).get('countryOfResidence') or {}).get('numericCode')
    if country is None or country in SETTINGS['EuropeanUnion']:
        return 'The traveller must live outside the European Union'
    items = [i for r in issue['purchase']['receipts'] for i in r['purchaseItems']]
    if shop['Country'] == 'FR':
        missing = [i['goodDescription'] for i in items if not i.get('goodCustomsClassification')]
        if missing:
            return 'No goods classification for: ' + ', '.join(missing)
    total = sum((i.get('amount') or {}).get('grossAmount') or 0 for i in items)
    if total < shop['MinimumAmount']:
        return 'The purchase of %.2f is below the minimum amount of %.2f for tax free' % (total, shop['MinimumAmount'])
    return None


def issue_events(issue):
    reason = refusal(issue)
    if reason:
        return [{'Type': 'EvtWebAppError', 'Data': {'Code': 'NOT_ELIGIBLE', 'Message': reason}}], 'Refused: ' + reason
    items = [i for r in issue['purchase']['receipts'] for i in r['purchaseItems']]
    gross = round(sum(i['amount']['grossAmount'] for i in items), 2)
    vat = sum(i['amount']['grossAmount'] * r / (1 + r) for i in items for r in [i['vatRate'] / 100 if i['vatRate'] > 1 else i['vatRate']])
    refund = round(vat * (100 - SETTINGS['TravellerFeePercent']) / 100, 2)
    document_id = '%s%s%04d' % (issue['shop']['shopId'][:2], time.strftime('%y%m%d%H%M%S'), len(issues) + 1)
    traveller = issue['traveller']
    traveller['travelDocument']['documentType'] = traveller['travelDocument'].get('documentType') or 'Passport'
    issues.append({'documentIdentifier': document_id, 'issue': issue})
    content = pdf(['Global Blue Tax Free Form ' + document_id, 'Shop %s desk %s' % (issue['shop']['shopId'], issue['shop']['deskId']),
                   'Traveller: %s %s, %s %s' % (traveller['firstName'], traveller['lastName'], traveller['travelDocument']['documentType'],
                                                 traveller['travelDocument'].get('documentNumber') or ''),
                   'Invoice %s, purchase %.2f, refund %.2f' % (issue['shopInvoiceNumber'], gross, refund)])
    data = {'content': base64.b64encode(content).decode(), 'documentIdentifier': document_id, 'shopInvoiceNumber': issue['shopInvoiceNumber'],
            'receiptBarcode': issue['purchase']['receipts'][0].get('barcodeContent'), 'grossAmount': gross, 'refundAmount': refund,
            'traveller': traveller}
    return [{'Type': 'EvtIC2ActionStatus', 'Data': {'Status': 'issuing_start'}}, {'Type': 'EvtIC2ActionStatus', 'Data': {'Status': 'issuing_end'}},
            {'Type': 'EvtPdfPrint', 'Data': data}], 'Tax free form %s issued: refund %.2f' % (document_id, refund)


def page(title, events):
    return ('<!DOCTYPE html><html><head><title>Global Blue tax free</title></head><body><h1>%s</h1>'
            '<script type="application/json" id="events">%s</script><script>window.onload = function () { setTimeout(function () {'
            ' var events = JSON.parse(document.getElementById("events").text);'
            ' for (var i = 0; i < events.length; i++) JSB_SendEvent(events[i]); }, 500); };</script></body></html>'
            % (title, json.dumps(events).replace('</', '<\\/'))).encode()


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body, kind='application/json'):
        data = body if isinstance(body, bytes) else json.dumps(body).encode()
        self.send_response(status)
        self.send_header('Content-Type', kind)
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def authorized(self, token):
        return tokens.get(token, 0) > time.time()

    def do_GET(self):
        path = urlparse(self.path).path.rstrip('/')
        if not path.startswith('/api'):
            return self.answer(200, page('Global Blue Integra', []), 'text/html; charset=utf-8')
        if not self.authorized(self.headers.get('Authorization', '')[len('Bearer '):]):
            return self.answer(401, {'message': 'Invalid or expired token'})
        if path == '/api/countries':
            return self.answer(200, SETTINGS['Countries'])
        if path == '/api/issues':
            return self.answer(200, issues)
        self.answer(404, {'message': 'Unknown path'})

    def do_POST(self):
        path = urlparse(self.path).path.rstrip('/')
        body = self.rfile.read(int(self.headers.get('Content-Length', 0))).decode()
        if path == '/api/token':
            request = json.loads(body or '{}')
            if request.get('username') != SETTINGS['Username'] or request.get('password') != SETTINGS['Password']:
                return self.answer(401, {'message': 'Invalid user or password'})
            token = uuid.uuid4().hex
            tokens[token] = time.time() + 1800
            return self.answer(200, {'token': token, 'expiresIn': 1800})
        if path != '/integra':
            return self.answer(404, {'message': 'Unknown path'})
        form = {k: v[0] for k, v in parse_qs(body).items()}
        if not self.authorized(form.get('sessiontoken')):
            events, title = [{'Type': 'EvtWebAppError', 'Data': {'Code': 'SESSION', 'Message': 'Invalid or expired session token'}}], 'Session expired'
        elif form.get('action') != 'issue':
            events, title = [{'Type': 'EvtWebAppError', 'Data': {'Code': 'ACTION', 'Message': 'Unknown action'}}], 'Unknown action'
        else:
            events, title = issue_events(json.loads(form.get('issuemodel') or '{}'))
        self.answer(200, page(title, events), 'text/html; charset=utf-8')

    def log_message(self, *args):
        pass


ThreadingHTTPServer(('127.0.0.1', SETTINGS['Port']), Handler).serve_forever()
