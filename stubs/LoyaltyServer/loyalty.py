#!/usr/bin/env python3
"""Stand-in for the outside loyalty services (Payback, ECRM, HWS, Engage) that the program's
ServiceFidelityEngine calls: HTTP on 127.0.0.1 (port in settings.json), one JSON POST per call to
/<repository>/<operation>, answered with a FidelityResponse. It keeps the cards it enrolled or
issued, their contacts and points, and the vouchers their points turned into, in
$NORVOVIK_RUN/loyalty/state.json. A sale gains a point for each SpendAmountForPoint spent; each
VoucherEveryPoints points become a voucher of VoucherAmount."""
import json, math, os, threading, uuid
from datetime import date, timedelta
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler

HERE = os.path.dirname(os.path.abspath(__file__))
SETTINGS = json.load(open(os.path.join(HERE, 'settings.json')))
FOLDER = os.path.join(os.environ.get('NORVOVIK_RUN', '/tmp/norvovik-run'), 'loyalty')
STATE = os.path.join(FOLDER, 'state.json')
lock = threading.Lock()


def load():
    return json.load(open(STATE)) if os.path.exists(STATE) else {'cards': {}, 'next': 1}


def failure(code, message):
    return {'Error': {'Code': code, 'SystemErrorMessage': message, 'UserFriendlyMessage': message}}


def card_answer(number, card, **more):
    answer = {'CardNumber': number, 'MemberInfo': {'MembershipIdentifier': card['member']},
              'CardInfo': {'CardStatus': card['status'], 'AvailablePointsAmount': card['points'], 'PointsAdjustment': 0},
              'contactInfo': dict(card['contact'], FidelityCardCode=number, ExternalCode=card['member'])}
    answer.update(more)
    return answer


def spent(cart, multiplier):
    total = sum(i['GrossUnitValueVatIncluded'] * i['Quantity'] - i['RowDiscountValue'] for i in cart['Items'])
    return int(math.floor(total / SETTINGS['SpendAmountForPoint'] * multiplier))


def new_card(state, repository, number, contact):
    member = 'M%07d' % state['next']
    if not number:
        prefix = SETTINGS['VirtualCardPrefixes'].get(repository, '2000')
        number = prefix + str(state['next']).rjust(13 - len(prefix), '0')
    state['next'] += 1
    contact = dict(contact, ContactId=contact.get('ContactId') or contact.get('contactId') or str(uuid.uuid4()))
    state['cards'][number] = {'repository': repository, 'status': 'Active', 'points': 0, 'member': member,
                              'contact': contact, 'vouchers': []}
    return number


def request_contact(r):
    return {'ContactId': r.get('contactId'), 'FirstName': r.get('firstName'), 'LastName': r.get('lastName'),
            'Email': r.get('email'), 'Mobile': r.get('mobile'), 'FiscalCode': r.get('fiscalCode'),
            'MarketingContent': r.get('marketingContent'), 'ProfilingContent': r.get('profilingContent')}


def book(card, points):
    card['points'] += points
    every = SETTINGS['VoucherEveryPoints']
    while card['points'] >= every:
        card['points'] -= every
        card['vouchers'].append({'VoucherCode': 'LS' + uuid.uuid4().hex[:10].upper(), 'Amount': SETTINGS['VoucherAmount'],
                                 'PromotionCode': 'POINTS%d' % every, 'PromotionDescription': '%d points' % every,
                                 'ValidityEndDate': (date.today() + timedelta(days=SETTINGS['VoucherValidityDays'])).isoformat()})


def handle(repository, operation, body, state):
    cards = state['cards']
    if operation in ('cardinfo', 'contact'):
        card = cards.get(body.get('barcode'))
        if card:
            return card_answer(body['barcode'], card)
        # A card the service has not enrolled yet is not active; it has no contact.
        if operation == 'cardinfo':
            return {'CardNumber': body['barcode'], 'CardInfo': {'CardStatus': 'Inactive', 'AvailablePointsAmount': 0, 'PointsAdjustment': 0}}
        return failure('CARD_NOT_FOUND', 'Unknown card %s' % body.get('barcode'))
    if operation == 'enroll':
        number = body.get('barcode')
        if not number:
            return failure('BARCODE_REQUIRED', 'The card number is required')
        if number in cards:
            return failure('CARD_ALREADY_ENROLLED', 'Card %s is already enrolled' % number)
        new_card(state, repository, number, request_contact(body))
        return card_answer(number, cards[number])
    if operation == 'virtualcard':
        number = new_card(state, repository, None, request_contact(body))
        return card_answer(number, cards[number])
    if operation == 'loyaltycontact':
        for number, card in cards.items():
            if body.get('Email') and card['contact'].get('Email') == body['Email']:
                return card_answer(number, card)
        number = new_card(state, repository, None, body)
        return card_answer(number, cards[number])
    if operation == 'update':
        for number, card in cards.items():
            if number == body.get('barcode') or card['member'] == body.get('fidelityCustomerId'):
                card['contact'].update({k: v for k, v in request_contact(body).items() if v is not None})
                return card_answer(number, card)
        return failure('CUSTOMER_NOT_FOUND', 'Unknown customer')
    if operation == 'vouchers':
        card = cards.get(body.get('cardCode'))
        return card['vouchers'] if card else []
    cart = body['cart']
    if operation == 'gainedpoints':
        return {'Points': spent(cart, body['multiplier'])}
    number = (cart.get('PaybackCard') or {}).get('CardNumber')
    card = cards.get(number)
    if not card:
        return failure('CARD_NOT_FOUND', 'Unknown card %s' % number)
    if card['status'] != 'Active':
        return failure('CARD_' + card['status'].upper(), 'Card %s is %s' % (number, card['status']))
    if operation == 'addpoints':
        points = spent(cart, body['multiplier']) + body['extraPoints']
    elif operation == 'refund':
        points = -(spent(cart, 1) + body['extraPoints'])
    else:
        return None
    book(card, points)
    return card_answer(number, card, Points=points)


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        parts = self.path.strip('/').split('/')
        body = json.loads(self.rfile.read(int(self.headers.get('Content-Length', 0))) or b'{}')
        with lock:
            state = load()
            answer = handle(parts[0], parts[-1], body, state) if len(parts) == 2 else None
            if answer is not None:
                json.dump(state, open(STATE, 'w'))
        data = json.dumps(answer).encode()
        self.send_response(200 if answer is not None else 404)
        self.send_header('Content-Type', 'application/json')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == '__main__':
    os.makedirs(FOLDER, exist_ok=True)
    ThreadingHTTPServer(('127.0.0.1', SETTINGS['Port']), Handler).serve_forever()
