# Stand-in support for the python stand-ins (the Epson intelligent printer, the Custom RT server):
# the same journal, counters and device error as Journal.cs, in the same files.
import os, time

def folder():
    d = os.environ.get('NORVOVIK_DEVICES_DIR') or os.path.join(os.environ.get('NORVOVIK_RUN') or '/tmp/norvovik-run', 'devices')
    os.makedirs(d, exist_ok=True)
    return d

def append(device, kind, text):
    text = ''.join(' ' if ord(c) < 32 else c for c in str(text))
    line = '\t'.join([time.strftime('%Y-%m-%d %H:%M:%S'), device, kind, text])
    with open(os.path.join(folder(), 'journal.txt'), 'a', encoding='utf-8') as f:
        f.write(line + '\n')

def fault():
    """'paper-out', 'cover-open' or None: the error every device reports now."""
    p = os.path.join(folder(), 'device-fault')
    return open(p).read().strip() or None if os.path.exists(p) else None

def money(x):
    return '%.2f' % x

class FiscalDevice:
    """Counters kept in <device>.state and the receipt being printed, as FiscalDevice in Journal.cs."""
    def __init__(self, name):
        self.name, self.open_document, self.total, self.paid = name, None, 0.0, 0.0
        self.receipt_number, self.z_count, self.day_sales = 0, 0, 0.0
        p = self.state_file()
        if os.path.exists(p):
            v = dict(l.strip().split('=', 1) for l in open(p) if '=' in l)
            self.receipt_number, self.z_count, self.day_sales = int(v['ReceiptNumber']), int(v['ZReportCount']), float(v['DaySales'])

    def state_file(self):
        return os.path.join(folder(), self.name + '.state')

    def save(self):
        with open(self.state_file(), 'w') as f:
            f.write('ReceiptNumber=%d\nZReportCount=%d\nDaySales=%s\n' % (self.receipt_number, self.z_count, money(self.day_sales)))

    def log(self, kind, text):
        append(self.name, kind, text)

    def begin_fiscal(self, text=None):
        self.open_document, self.total, self.paid = 'fiscal', 0.0, 0.0
        self.log('OPEN', 'fiscal receipt %d%s' % (self.receipt_number + 1, ' ' + text if text else ''))

    def ensure_open(self):
        if self.open_document is None:
            self.begin_fiscal()

    def item(self, description, quantity, unit_price, department):
        self.ensure_open()
        amount = round(quantity * unit_price, 2)
        self.total += amount
        self.log('ITEM', '%s | %g x %s = %s | dept %s' % (description, quantity, money(unit_price), money(amount), department))

    def refund(self, description, amount, department):
        self.ensure_open()
        self.total -= amount
        self.log('REFUND', '%s | -%s | dept %s' % (description, money(amount), department))

    def discount(self, description, amount):
        self.ensure_open()
        self.total -= amount
        self.log('DISCOUNT', '%s | -%s' % (description, money(amount)))

    def payment(self, description, amount):
        self.ensure_open()
        if amount == 0:
            amount = self.total - self.paid
        self.paid += amount
        self.log('PAYMENT', '%s | %s' % (description, money(amount)))

    def end_fiscal(self):
        self.log('TOTAL', money(self.total) + (' | change ' + money(self.paid - self.total) if self.paid > self.total else ''))
        self.receipt_number += 1
        self.day_sales += self.total
        self.open_document = None
        self.log('CLOSE', 'fiscal receipt %d' % self.receipt_number)
        self.save()

    def x_report(self):
        self.log('XREPORT', 'receipts %d | sales %s' % (self.receipt_number, money(self.day_sales)))

    def z_report(self):
        self.z_count += 1
        self.log('ZREPORT', 'Z %d | receipts %d | sales %s' % (self.z_count, self.receipt_number, money(self.day_sales)))
        self.receipt_number, self.day_sales = 0, 0.0
        self.save()
