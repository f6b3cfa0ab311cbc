using System;
using System.Globalization;
using System.ServiceModel;
using NorvoVik.Properties;
using NorvoVik.WSGiftCard;
using PromoEngine.Vouchers;

namespace NorvoVik.GiftCards
{
    /// <summary>
    /// The gift card web service (IPosFJ, SOAP) that keeps the cards the stores sell: a card sold
    /// is activated there for its value, read (its balance, expiry and state) and spent by the
    /// payments made with it. Its address and the store's credentials are the settings
    /// GiftCardServiceUrl, GiftCardServiceUser and GiftCardServicePassword. A card that cannot be
    /// used as asked is refused with a VoucherException that says why.
    /// </summary>
    public class GiftCardClient
    {
        private readonly IPosFJSoap service;
        private readonly UserCredentials credentials;

        public GiftCardClient()
        {
            string url = PosApp.GetSettingFromDataBase("GiftCardServiceUrl", null, "Address of the gift card web service (IPosFJ)", "");
            service = new ChannelFactory<IPosFJSoap>(new BasicHttpBinding(), new EndpointAddress(url)).CreateChannel();
            credentials = new UserCredentials
            {
                userName = PosApp.GetSettingFromDataBase("GiftCardServiceUser", null, "User of this store at the gift card web service", ""),
                password = PosApp.GetSettingFromDataBase("GiftCardServicePassword", null, "Password of this store's user at the gift card web service", "")
            };
        }

        /// <summary>
        /// The card of this code as the service keeps it, as a financial voucher whose Amount is its
        /// balance. An unknown card, one not activated, expired or spent is refused.
        /// </summary>
        public Voucher GetGiftCard(string code)
        {
            EsitoInterrogazioneGift card = service.InterrogaGift(new InterrogaGiftRequest(new InterrogaGiftRequestBody { credenziali = credentials, codiceGift = code })).Body.InterrogaGiftResult;
            DateTime expiry;
            bool expired = DateTime.TryParse(card.data, CultureInfo.InvariantCulture, DateTimeStyles.None, out expiry) && expiry < DateTime.Today;
            string refusal = !string.IsNullOrEmpty(card.errore) ? card.errore
                : card.presenza != "S" ? Resources.MainPosFormGiftCardBarcodeNotValid
                : card.stato == "NON ATTIVA" ? Resources.MainPosFormGiftCardNotActivated
                : card.stato == "SCADUTA" || expired ? Resources.MainPosFormGiftCardExpired
                : card.stato != "ATTIVA" ? Resources.MainPosFormGiftCardNotActive
                : card.valore <= 0 ? Resources.MainPosFormGiftCardAllreadyUsed : null;
            if (refusal != null)
                throw new VoucherException(refusal);
            return new Voucher
            {
                VoucherCode = code,
                VoucherGeneratorId = card.VoucherGeneratorId,
                VoucherGeneratorCode = card.VoucherName,
                VoucherMessage = card.VoucherMessage,
                RedemptionType = "FIN",
                VoucherAction = VoucherStates.Redemption,
                VoucherState = "ACTIVE",
                InitialAmount = card.valore,
                Amount = card.valore,
                ExpireDate = card.data == null ? DateTime.MaxValue : expiry
            };
        }

        /// <summary>Activates the card sold (its VoucherCode) for its Amount; the card then holds what the service credited.</summary>
        public void Activate(Voucher giftCard)
        {
            if (giftCard.Amount <= 0)
                throw new VoucherException(Resources.MainPosFormGiftCardValueNotValid);
            EsitoAttivazioneGift result = service.AttivazioneGift(new AttivazioneGiftRequest { Body = new AttivazioneGiftRequestBody
                { credenziali = credentials, codiceGift = giftCard.VoucherCode, importo = giftCard.Amount, negozio = PosApp.StoreCode } }).Body.AttivazioneGiftResult;
            if (result.attivazione != "OK")
                throw new VoucherException(Resources.GiftCardActivatedError + Environment.NewLine + result.errore);
            giftCard.InitialAmount = giftCard.Amount = result.credito;
            giftCard.ActivationTime = DateTime.Now;
            giftCard.VoucherState = "ACTIVE";
        }

        /// <summary>Pays amount with the card and returns its balance after; more than its balance is refused.</summary>
        public decimal Redeem(Voucher giftCard, decimal amount)
        {
            Voucher card = GetGiftCard(giftCard.VoucherCode);
            if (amount <= 0 || amount > card.Amount)
                throw new VoucherException(Resources.MainPosFormGiftCardValueNotValid);
            EsitoDecrementaSaldo result = service.DecrementaSaldo(new DecrementaSaldoRequest { Body = new DecrementaSaldoRequestBody
                { credenziali = credentials, codiceGift = giftCard.VoucherCode, importo = amount, negozio = PosApp.StoreCode } }).Body.DecrementaSaldoResult;
            if (result.decremento != "OK")
                throw new VoucherException(result.errore);
            giftCard.UsedAmount += amount;
            giftCard.Amount = result.valoreResiduo;
            return result.valoreResiduo;
        }
    }
}
