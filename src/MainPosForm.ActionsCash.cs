using NorvoVik.UserControls;

namespace NorvoVik
{
    public partial class MainPosForm
    {
        /// <summary>The menu actions of cash movements, operator closure, day close, journal and cash drawer; false for any other.</summary>
        private bool DispatchCashAction(ButtonActions action)
        {
            return false;
        }
    }
}
