/*
 * Forwards every fidelity and voucher operation to an outside loyalty service over HTTP. Each
 * operation is a JSON POST to a URL built from the service base, the repository type and an
 * operation name. Call turns the response into a FidelityResponse and turns a network or HTTP
 * error into a SERVICE_UNAVAILABLE Error response, so callers check Error rather than catching.
 * GetGainedPoints and the voucher lookup return plain values, so their failures surface as
 * exceptions instead.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using NorvoVik;
using PromoEngine.Fidelity.FidelityInterfaces;
using PromoEngine.Vouchers;

namespace PromoEngine.Fidelity
{
    /// <summary>
    /// A card type kept by an outside loyalty service (Payback, ECRM, HWS, Engage): each call is a
    /// JSON POST to LoyaltyServiceUrl + repository + "/" + operation, answered with a
    /// FidelityResponse.
    /// </summary>
    public class ServiceFidelityEngine : FidelityEngine, IEnrollCustomer, IVirtualCard, IUpdateCustomer, IVoucherEngine
    {
        /// <summary>
        /// Received trimmed and upper-cased from the factory; it becomes the path segment that
        /// picks the service's repository.
        /// </summary>
        private readonly string repositoryType;

        public ServiceFidelityEngine(string repositoryType)
        {
            this.repositoryType = repositoryType;
        }

        public override FidelityResponse GetCardInfo(string barcode) => Call("cardinfo", new { barcode });

        public override FidelityResponse GetContact(string barcode) => Call("contact", new { barcode });

        public override FidelityResponse GetLoyaltyContact(Contact contact) => Call("loyaltycontact", contact);

        /// <summary>
        /// The anonymous objects serialize with their property names, so the service receives
        /// fields named cart, extraPoints, description and multiplier.
        /// </summary>
        public override FidelityResponse AddPoints(ShoppingCart cart, int extraPoints, string description, decimal multiplier) =>
            Call("addpoints", new { cart, extraPoints, description, multiplier });

        public override FidelityResponse RefundPurchaseEvent(ShoppingCart cart, int extraPoints) => Call("refund", new { cart, extraPoints });

        public override int GetGainedPoints(ShoppingCart cart, decimal multiplier)
        {
            FidelityResponse response = Call("gainedpoints", new { cart, multiplier });
            // An int cannot carry an error, so a service Error is rethrown with its system
            // message.
            if (response.Error != null)
                throw new Exception(response.Error.SystemErrorMessage);
            return response.Points;
        }

        public FidelityResponse Enroll(EnrollRequest request) => Call("enroll", request);

        public FidelityResponse GetVirtualCard(EnrollRequest request) => Call("virtualcard", request);

        public FidelityResponse Update(EnrollRequest request) => Call("update", request);

        public List<EngineVoucher> FindAllByFidelityCard(string cardCode, string externalCode, Guid? contactId = null)
        {
            // This lookup bypasses Call, so a WebException here propagates to the caller.
            return JsonConvert.DeserializeObject<List<EngineVoucher>>(Post("vouchers", new { cardCode, externalCode, contactId }));
        }

        private FidelityResponse Call(string operation, object body)
        {
            try
            {
                // Only WebException is caught; a response body that is not valid JSON still
                // throws.
                return JsonConvert.DeserializeObject<FidelityResponse>(Post(operation, body));
            }
            catch (WebException ex)
            {
                return FidelityResponse.Failure("SERVICE_UNAVAILABLE", ex.Message);
            }
        }

        private string Post(string operation, object body)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                // A trailing slash on the base URL is removed first, so a base ending in "/" with
                // repository PBK and operation cardinfo gives base/PBK/cardinfo.
                return client.UploadString(PosApp.LoyaltyServiceUrl.TrimEnd('/') + "/" + repositoryType + "/" + operation, JsonConvert.SerializeObject(body));
            }
        }
    }

    /// <summary>The Engage CRM service, which also finds or creates the customer from the contact's details.</summary>
    public class EngageCRMFidelityEngine : ServiceFidelityEngine
    {
        public EngageCRMFidelityEngine(string repositoryType) : base(repositoryType)
        {
        }
    }
}
