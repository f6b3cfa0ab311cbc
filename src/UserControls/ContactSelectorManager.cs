/*
 * Holds a private callback field whose delegate type takes a sender and the BaseUserControl to
 * display.
 */
using NorvoVik.UserControls;

namespace NorvoVik.UserControls
{
    public class ContactSelectorManager
    {
        #region Events

        private delegate void OpenUserControlForContactEvent(object sender, BaseUserControl userControlToDisplay);

        private OpenUserControlForContactEvent OpenUserControlForContact;

        #endregion
    }
}
