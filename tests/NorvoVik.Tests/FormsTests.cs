/*
 * Checks that the cheque-number dialog refuses a blank number with an error box and then closes
 * with OK once a number is given. A MessageBoxes instance answers and records each box while the
 * form is shown.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoVik.Properties;
using Xunit;

namespace NorvoVik.Tests
{
    public class FormsTests
    {
        [Fact]
        public void TicketInfoFormClosesOnlyWithAChequeNumber()
        {
            using (TicketInfoForm form = new TicketInfoForm())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                form.Show();
                SimpleButton ok = (SimpleButton)form.Controls.Find("sbOK", true)[0];
                // A lone space counts as no number: one error box is recorded and DialogResult
                // stays other than OK.
                form.teCheckNo.Text = " ";
                ok.PerformClick();
                Assert.Equal(new[] { Resources.ErrorMessageTicketRequired }, boxes.Shown);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                form.teCheckNo.Text = "000123";
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }
    }
}
