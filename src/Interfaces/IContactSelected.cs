/*
 * A notification contract with one parameterless method, so no contact data passes through it.
 */
using NorvoVik.UserControls;

namespace NorvoVik.Interfaces
{
    interface IContactSelected
    {
        void ContactSelected();
    }
}
