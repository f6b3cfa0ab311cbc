using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace NorvoVik.Tests
{
    public class FormsTests
    {
        [Fact]
        public void TicketInfoFormAcceptsTheChequeNumberTypedInItsEditor()
        {
            using (TicketInfoForm form = new TicketInfoForm())
            {
                form.Show();
                string changed = null;
                form.teCheckNo.EditValueChanged += (s, e) => changed = (string)form.teCheckNo.EditValue;
                form.teCheckNo.Text = "000123";
                ((SimpleButton)form.Controls.Find("sbOK", true)[0]).PerformClick();
                Assert.Equal("000123", changed);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }
    }
}
