#!/usr/bin/env python3
# Stand-in for the Custom RT server (the "CTM" fiscal server of the tills), which these machines
# lack: HTTPS REST on 127.0.0.1 (port "ListenPort" of settings.json), Basic authentication with
# "Username"/"Password" (401 otherwise), JSON bodies {"data": {...}} in, {"responseCode": 0,
# "responseDesc": "OK", ...} out. It keeps its tills, days, Z closures and fiscal documents in
# $NORVOVIK_RUN/customrt/state.json; each registered document is also written to the devices'
# journal (../Devices/journal.py), its lines as ITEM rows. insertFiscalDocument checks the
# document's SHA-256 (qrData.shaMetadata) against its fiscalData, and its signature against the
# HMAC-SHA256 of that hash under "ServerKey", and refuses a mismatch (responseCode 3). The
# certificate is self-signed, made with openssl at the first start.
import base64, hashlib, hmac, json, os, ssl, subprocess, sys, threading, time, uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
HERE = os.path.dirname(os.path.abspath(__file__))
sys.dont_write_bytecode = True
sys.path.insert(0, os.path.join(HERE, '..', 'Devices'))
import journal

SETTINGS = json.load(open(os.path.join(HERE, 'settings.json')))
DATA = os.path.join(os.environ.get('NORVOVIK_RUN') or '/tmp/norvovik-run', 'customrt')
STATE = os.path.join(DATA, 'state.json')
lock = threading.Lock()
DOC_TYPES = {1: 'sale', 3: 'refund', 5: 'void'}

def load():
    if os.path.exists(STATE):
        return json.load(open(STATE))
    return {'registers': {}, 'days': {}, 'zdocs': [], 'documents': [], 'users': []}

def save(state):
    with open(STATE, 'w') as f:
        json.dump(state, f)

def now():
    return time.strftime('%Y-%m-%d %H:%M:%S')

def ok(**fields):
    return dict(responseCode=0, responseDesc='OK', **fields)

def error(code, desc):
    return {'responseCode': code, 'responseDesc': desc}

def day(state, cash):
    return state['days'].setdefault(cash or 'default', {'status': '0', 'znum': 1, 'grandTotal': 0})

def insert_fiscal_document(state, body):
    fiscal = body.get('fiscalData', {}).get('fiscalData')
    if not fiscal:
        return error(2, 'Missing fiscalData')
    raw = json.dumps(fiscal, separators=(',', ':'), ensure_ascii=False)
    if hashlib.sha256(raw.encode('utf-8')).hexdigest() != body.get('qrData', {}).get('shaMetadata'):
        return error(3, 'Invalid shaMetadata')
    key, sha = SETTINGS['ServerKey'].encode('utf-8'), body['qrData']['shaMetadata'].encode('utf-8')
    if base64.b64encode(hmac.new(key, sha, hashlib.sha256).digest()).decode() != body['qrData'].get('signature'):
        return error(3, 'Invalid signature')
    head = fiscal['documentData']
    items = [i for i in fiscal.get('documentItemData') or [] if i]
    d = day(state, head.get('cashuuid'))
    d['status'] = '1'
    d['grandTotal'] += head.get('amount', 0)
    doc_id = len(state['documents']) + 1
    state['documents'].append({'id': doc_id, 'cashuuid': head.get('cashuuid'), 'doctype': head.get('doctype'), 'docnumber': head.get('docnumber'),
                               'znumber': head.get('docznumber'), 'amount': head.get('amount'), 'dtime': head.get('dtime'), 'items': items})
    name = 'CustomRT'
    journal.append(name, 'OPEN', '%s %s z %s | till %s | operator %s' % (DOC_TYPES.get(head.get('doctype'), head.get('doctype')), head.get('docnumber'),
                                                                       head.get('docznumber'), head.get('cashuuid'), head.get('fiscaloperator')))
    for i in items:
        journal.append(name, 'ITEM', '%s | %g x = %s | vat %s' % (i.get('description'), float(i.get('quantity') or 0) / 1000,
                                                                 journal.money(float(i.get('amount') or 0) / 100), '%g' % float(i.get('vatvalue') or 0)))
    journal.append(name, 'TOTAL', journal.money(head.get('amount', 0) / 100))
    journal.append(name, 'CLOSE', 'fiscal document %d' % doc_id)
    return ok(fiscalDocID=doc_id)

def handle(page, data, body):
    with lock:
        state = load()
        cash = data.get('cashuuid') if isinstance(data, dict) else None
        if page == 'system_date.php':
            answer = ok(date=now()) if str(data.get('type')) == '0' else ok()
        elif page == 'getDailyStatus.php':
            d = day(state, cash)
            answer = ok(cashuuid=cash, status=d['status'], lastznum=str(d['znum'] - 1), grandTotal=str(d['grandTotal']))
        elif page == 'getDailyOpen.php':
            d = day(state, cash)
            d['status'] = '1'
            answer = ok(znum=str(d['znum']), dtime=now())
        elif page == 'getDailyStatusArray.php':
            answer = ok(arrayRow=[dict(cashuuid=k, status=v['status'], lastznum=str(v['znum'] - 1), grandTotal=str(v['grandTotal']), responseCode=0) for k, v in state['days'].items()])
        elif page == 'getCashRegister.php':
            answer = ok(arrayRow=list(state['registers'].values()))
        elif page == 'insertCashRegister.php':
            uid = str(uuid.uuid4())
            state['registers'][uid] = dict(cashuuid=uid, name=data.get('name'), description=data.get('description'), shop=data.get('shop'), status='1')
            answer = {'responseCode': '0', 'responseDesc': 'OK', 'ucashUuid': uid}
        elif page == 'updateCashRegister.php':
            reg = state['registers'].get(cash)
            if reg is None:
                answer = error(4, 'Unknown cash register')
            else:
                reg.update({'0': {'description': data.get('desc', reg['description'])}, '1': {'status': '0'}, '3': {'status': '1'}}.get(str(data.get('type')), {}))
                answer = ok()
        elif page in ('insertZDocument.php', 'insertDeviceZDocument.php'):
            d = day(state, cash)
            state['zdocs'].append(dict(znum=str(data.get('znum', d['znum'])), dtime=now(), amount=str(data.get('amount', d['grandTotal']))))
            d['znum'], d['status'], d['grandTotal'] = d['znum'] + 1, '0', 0
            journal.append('CustomRT', 'ZREPORT', 'Z %s | till %s' % (state['zdocs'][-1]['znum'], cash or 'default'))
            answer = ok()
        elif page == 'insertFiscalDocument.php':
            answer = insert_fiscal_document(state, body)
        elif page in ('insertUserData.php', 'insertDealerData.php'):
            users = (data.get('userArray') or []) if isinstance(data, dict) else []
            state['users'] += [u.get('username') for u in users]
            answer = ok(inserted=[u.get('username') for u in users])
        elif page == 'deleteUserData.php':
            state['users'] = [u for u in state['users'] if u != data.get('username')]
            answer = ok()
        elif page == 'server_reboot.php':
            answer = ok()
        elif page == 'getDeviceZStatus.php':
            answer = ok(arrayRow=state['zdocs'])
        elif page == 'getReport.php':
            if str(data.get('type')) == '15':
                answer = ok(version='RT-STANDIN 1.0')
            else:
                # Per rate (vatvalue, a percent) the gross in cents and the VAT it
                # holds, prices including VAT.
                vats = {}
                for doc in state['documents']:
                    for i in doc['items']:
                        vats[i.get('vatvalue')] = vats.get(i.get('vatvalue'), 0) + float(i.get('amount') or 0)
                answer = ok(arrayRow=[dict(dtime=now()[:10], vatvalue=k, gross=str(round(v)), tax=str(round(v - v / (1 + float(k or 0) / 100))))
                                      for k, v in vats.items()])
        else:
            return None
        save(state)
        return answer

class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        expected = 'Basic ' + base64.b64encode(('%s:%s' % (SETTINGS['Username'], SETTINGS['Password'])).encode()).decode()
        if self.headers.get('Authorization') != expected:
            return self.reply(401, error(401, 'Unauthorized'))
        raw = self.rfile.read(int(self.headers.get('Content-Length', 0))).decode('utf-8')
        try:
            body = json.loads(raw)
        except ValueError:
            return self.reply(400, error(400, 'Invalid JSON'))
        data = body.get('data') if isinstance(body.get('data'), dict) else {}
        answer = handle(self.path.strip('/').split('?')[0], data, body)
        self.reply(404, error(404, 'Not found')) if answer is None else self.reply(200, answer)

    def reply(self, status, answer):
        out = json.dumps(answer).encode('utf-8')
        self.send_response(status)
        self.send_header('Content-Type', 'application/json')
        self.send_header('Content-Length', str(len(out)))
        self.end_headers()
        self.wfile.write(out)

    def log_message(self, *args):
        pass

if __name__ == '__main__':
    os.makedirs(DATA, exist_ok=True)
    cert, key = os.path.join(DATA, 'server.crt'), os.path.join(DATA, 'server.key')
    if not os.path.exists(cert):
        subprocess.run(['openssl', 'req', '-x509', '-newkey', 'rsa:2048', '-nodes', '-days', '3650', '-subj', '/CN=127.0.0.1',
                        '-keyout', key, '-out', cert], check=True, capture_output=True)
    server = ThreadingHTTPServer(('127.0.0.1', int(SETTINGS['ListenPort'])), Handler)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(cert, key)
    server.socket = context.wrap_socket(server.socket, server_side=True)
    server.serve_forever()
