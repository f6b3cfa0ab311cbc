#!/usr/bin/env python3
# Stand-in for an Epson intelligent fiscal printer's Fiscal ePOS-Print service, which these
# machines lack: POST /cgi-bin/fpmate.cgi takes a SOAP envelope whose body is one document
# (printerFiscalReceipt, printerNonFiscal, printerFiscalReport or printerCommand), runs its
# commands in order, journals what it prints (../journal.py) and answers
# <response success="true|false" code="..." status="..."><addInfo>...</addInfo></response> with
# printerStatus, fiscalReceiptNumber, zRepNumber and, for directIO, responseData.
# While a device error is set (device-fault), printing answers success="false" code="PRINTER ERROR"
# and printerStatus starting with 3 (printer off-line: cover open or out of paper).
# Listens on 127.0.0.1, port "EpsonIntelligentPort" of ../settings.json.
import json, os, sys, time, threading
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
sys.dont_write_bytecode = True
sys.path.insert(0, os.path.join(os.path.dirname(os.path.abspath(__file__)), '..'))
import journal

device = journal.FiscalDevice('EpsonIntelligent')
lock = threading.Lock()

def local(tag):
    return tag.rsplit('}', 1)[-1]

def num(e, name, default=0.0):
    v = e.get(name)
    return float(v.replace(',', '.')) if v not in (None, '') else default

def status():
    document = {'fiscal': '0', 'nonfiscal': '2'}.get(device.open_document, '1')
    return ('3' if journal.fault() else '0') + '01' + document + '0'

PAYMENT_TYPES = {'0': 'cash', '1': 'cheque', '2': 'card', '3': 'ticket', '6': 'discount'}

def run(document):
    """Runs the document's commands; returns (success, code, extra addInfo elements)."""
    kind = local(document.tag)
    commands = list(document)
    info = {}
    prints = kind != 'printerCommand' or any(local(c.tag) in ('openDrawer',) for c in commands)
    if prints and journal.fault():
        return False, 'PRINTER ERROR', info
    for c in commands:
        t = local(c.tag)
        if t == 'beginFiscalReceipt':
            device.begin_fiscal()
        elif t == 'printRecItem':
            device.item(c.get('description', ''), num(c, 'quantity', 1), num(c, 'unitPrice'), c.get('department', '1'))
        elif t == 'printRecItemAdjustment':
            amount = num(c, 'amount')
            device.discount(c.get('description', ''), -amount if c.get('adjustmentType') in ('5', '6', '7', '8') else amount)
        elif t == 'printRecSubtotalAdjustment':
            amount = num(c, 'amount')
            device.discount(c.get('description', ''), -amount if c.get('adjustmentType') in ('6', '7') else amount)
        elif t == 'printRecSubtotal':
            device.log('SUBTOTAL', journal.money(device.total))
        elif t == 'printRecRefund':
            device.refund(c.get('description', ''), num(c, 'quantity', 1) * num(c, 'unitPrice', num(c, 'amount')), c.get('department', '1'))
        elif t == 'printRecMessage':
            message = c.get('message', '')
            if c.get('messageType') == '4' and message.startswith('REFUND') and device.open_document is None:
                device.begin_fiscal('credit note ' + message)
            else:
                device.log('TEXT', message)
        elif t == 'printBarCode':
            device.log('BARCODE', c.get('code', ''))
        elif t == 'printRecTotal':
            device.payment('%s (%s)' % (c.get('description', ''), PAYMENT_TYPES.get(c.get('paymentType', '0'), c.get('paymentType'))), num(c, 'payment'))
        elif t == 'endFiscalReceipt':
            if device.open_document == 'fiscal':
                device.end_fiscal()
            info['fiscalReceiptNumber'] = str(device.receipt_number)
            info['fiscalReceiptAmount'] = journal.money(device.total).replace('.', ',')
            info['fiscalReceiptDate'] = time.strftime('%d/%m/%Y')
        elif t == 'beginNonFiscal':
            device.open_document = 'nonfiscal'
            device.log('OPEN', 'non-fiscal receipt')
        elif t == 'printNormal':
            device.log('NONFISCAL', c.get('data', ''))
        elif t == 'endNonFiscal':
            device.open_document = None
            device.log('CLOSE', 'non-fiscal receipt')
        elif t == 'printXReport':
            device.x_report()
        elif t == 'printZReport':
            device.z_report()
        elif t == 'queryPrinterStatus':
            pass
        elif t == 'resetPrinter':
            if device.open_document:
                device.log('CANCEL', device.open_document + ' receipt')
            device.open_document = None
        elif t == 'openDrawer':
            device.log('DRAWER', 'opened')
        elif t == 'displayText':
            device.log('DISPLAY', c.get('data', ''))
        elif t == 'directIO':
            command, data = c.get('command', ''), c.get('data', '')
            info['responseCommand'] = command
            if command == '9205':      # can the receipt be refunded: 0 yes
                info['responseData'] = '0' + data[1:]
            elif command == '4215':    # rounding mode read: "27" + mode
                info['responseData'] = '27' + getattr(device, 'rounding', '000')
            elif command == '1138' and data.startswith('01'):   # digital sending state: "00" at 22 is sent
                info['responseData'] = data.ljust(22, '0')[:22] + '00' + '00000'
            else:
                if command == '4015':
                    device.rounding = data[2:5]
                info['responseData'] = data
                device.log('SETTING', 'directIO %s %s' % (command, data))
        else:
            return False, 'BAD COMMAND ' + t, info
    return True, '', info

class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        try:
            envelope = ET.fromstring(body)
            document = next(iter(next(e for e in envelope.iter() if local(e.tag) == 'Body')))
            with lock:
                success, code, info = run(document)
        except Exception as ex:  # malformed request
            success, code, info = False, 'PARSER ERROR %s' % ex, {}
        info['printerStatus'] = status()
        info['zRepNumber'] = str(device.z_count + 1)
        add = ''.join('<%s>%s</%s>' % (k, v, k) for k, v in info.items())
        answer = ('<?xml version="1.0" encoding="utf-8"?><soapenv:Envelope xmlns:soapenv="http://schemas.xmlsoap.org/soap/envelope/"><soapenv:Body>'
                  '<response success="%s" code="%s" status="%s"><addInfo><elementList>%s</elementList>%s</addInfo></response></soapenv:Body></soapenv:Envelope>'
                  % ('true' if success else 'false', code, info['printerStatus'][0], ','.join(info), add)).encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(answer)))
        self.end_headers()
        self.wfile.write(answer)

    def log_message(self, *args):
        pass

if __name__ == '__main__':
    settings = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), '..', 'settings.json')))
    ThreadingHTTPServer(('127.0.0.1', int(settings['EpsonIntelligentPort'])), Handler).serve_forever()
