namespace BbcCore.Otello
{
    /// <summary>The client a payment's receipt is sent for to the health card system; the program reads none of its members yet.</summary>
    public class ClientID
    {
    }
}
