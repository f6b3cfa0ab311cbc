namespace PromoEngine.Fidelity.FidelityInterfaces
{
    /// <summary>An engine that registers a customer with a card the customer holds.</summary>
    public interface IEnrollCustomer
    {
        FidelityResponse Enroll(EnrollRequest request);
    }

    /// <summary>An engine that issues a card number for a customer without a physical card.</summary>
    public interface IVirtualCard
    {
        FidelityResponse GetVirtualCard(EnrollRequest request);
    }

    /// <summary>An engine that keeps the customer's details and consents up to date.</summary>
    public interface IUpdateCustomer
    {
        FidelityResponse Update(EnrollRequest request);
    }
}
