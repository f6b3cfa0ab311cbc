using DevExpress.XtraEditors;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// A screen the main window shows in its work area, one at a time on a stack: Caption is the
    /// title shown above it, and LoadUserControl runs each time it comes to the front.
    /// </summary>
    public class BaseUserControl : XtraUserControl
    {
        public string Caption { get; set; }

        public virtual void LoadUserControl()
        {
        }
    }
}
