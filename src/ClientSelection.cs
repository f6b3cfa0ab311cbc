namespace NorvoVik
{
    /// <summary>What identified the client of the ticket first: nothing yet, the contact or the fidelity card.</summary>
    public enum ClientSelection
    {
        None,
        Contact,
        FidelityCard
    }
}
