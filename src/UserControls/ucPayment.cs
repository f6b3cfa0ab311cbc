using System.Windows.Forms;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// The payment user control of the maker's earlier POS; ZReport imports its static members and
    /// calls none of them.
    /// </summary>
    public class ucPayment : UserControl
    {
    }
}
