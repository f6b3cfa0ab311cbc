/*
 * Why a contact is being picked; Fidelity, at zero, is the default.
 */
namespace NorvoVik.UserControls
{
    public enum ContactSelectionReasons
    {
        Fidelity,
        Other,
        CreateClientOrder
    }
}
