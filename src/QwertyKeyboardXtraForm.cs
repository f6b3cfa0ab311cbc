using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NorvoVik
{
    public partial class QwertyKeyboardXtraForm : XtraForm
    {
        public QwertyKeyboardXtraForm()
        {
            InitializeComponent();
        }

        private void QwertyKeyboardXtraForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by the user only hides the form, so the same instance can be shown again.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Hide();
        }
    }
}
