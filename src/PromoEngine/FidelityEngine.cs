using System;
using NorvoVik;
using PromoEngine.Fidelity;

namespace PromoEngine
{
    /// <summary>
    /// A system that keeps fidelity cards and their points. The card type whose Prefix begins a
    /// card's barcode names it in its RepositoryType: IPOS is this program's own database, PBK,
    /// ECRM, HWS and ENG are outside loyalty services.
    /// </summary>
    public abstract class FidelityEngine : IDisposable
    {
        /// <summary>The card the engine was created for, when it was created from a barcode.</summary>
        protected string CardBarcode { get; private set; }

        public static FidelityEngine CreateFidelityEngine(string barcode)
        {
            string repositoryType = PosApp.FidelityRepositoryType(barcode);
            if (repositoryType == null)
                throw new Exception("Cannot find the fidelity card type for barcode " + barcode);
            FidelityEngine engine = CreateFidelityEngineByRepository(repositoryType);
            engine.CardBarcode = barcode;
            return engine;
        }

        public static FidelityEngine CreateFidelityEngineByRepository(string repositoryType)
        {
            return (FidelityEngine)Activator.CreateInstance(GetEngineTypeByRepository(repositoryType), repositoryType.Trim().ToUpperInvariant());
        }

        public static Type GetEngineTypeByRepository(string repositoryType)
        {
            switch (repositoryType?.Trim().ToUpperInvariant())
            {
                case "IPOS":
                    return typeof(IposFidelityEngine);
                case "ENG":
                    return typeof(EngageCRMFidelityEngine);
                case "PBK":
                case "ECRM":
                case "HWS":
                    return typeof(ServiceFidelityEngine);
                default:
                    throw new NotSupportedException("No fidelity engine serves the repository " + repositoryType);
            }
        }

        /// <summary>The card's status and points; an Error for an unknown card.</summary>
        public abstract FidelityResponse GetCardInfo(string barcode);

        /// <summary>The card's contact in contactInfo.</summary>
        public abstract FidelityResponse GetContact(string barcode);

        /// <summary>Books the points of a sale, extraPoints included; multiplier scales the computed points.</summary>
        public abstract FidelityResponse AddPoints(ShoppingCart cart, int extraPoints, string description, decimal multiplier);

        /// <summary>Takes back the points of a refunded cart, extraPoints included.</summary>
        public abstract FidelityResponse RefundPurchaseEvent(ShoppingCart cart, int extraPoints);

        /// <summary>The points the cart gains, without booking them.</summary>
        public abstract int GetGainedPoints(ShoppingCart cart, decimal multiplier);

        /// <summary>Finds the contact at the loyalty service, or creates it there, with its card.</summary>
        public virtual FidelityResponse GetLoyaltyContact(Contact contact)
        {
            throw new NotSupportedException(GetType().Name + " keeps no loyalty contacts");
        }

        public virtual void Dispose()
        {
        }
    }
}
