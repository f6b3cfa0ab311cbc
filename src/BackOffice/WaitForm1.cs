using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BackOffice
{
    /// <summary>The wait form the splash screen managers show while a long job runs.</summary>
    public class WaitForm1 : XtraForm
    {
        public WaitForm1()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            Size = new Size(240, 90);
            Controls.Add(new Label { Text = "Please wait...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}
