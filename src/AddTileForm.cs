/*
 * Builds a small fixed dialog that asks for one value: a category name with a colour picked from
 * six, or a product barcode, depending on the isCategory flag. The OK button refuses a blank value
 * with a warning and otherwise closes the dialog with OK, while Cancel closes it through
 * CancelButton. After OK the caller reads the trimmed value from TileCategoryName or Barcode,
 * whichever fits the mode, and the colour from ColorName; the properties of the other mode return
 * null.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BbcCore;
using DevExpress.XtraEditors;
using NorvoVik.Properties;

namespace NorvoVik
{
    /// <summary>
    /// Asks for a new tile of the tile menu: a category (its name and colour) or a product (its
    /// barcode).
    /// </summary>
    public class AddTileForm : XtraForm
    {
        private readonly bool isCategory;
        private readonly TextEdit teValue = new TextEdit { Name = "teValue", Location = new Point(20, 40), Width = 300 };
        private readonly ComboBoxEdit cbeColor = new ComboBoxEdit { Name = "cbeColor", Location = new Point(20, 75), Width = 300 };

        public AddTileForm(bool isCategory, bool isStyle)
        {
            this.isCategory = isCategory;
            Text = isCategory ? Resources.AddTileFormNameCategory : Resources.AddTileFormBarcodeCategory;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 160);
            SimpleButton sbOk = new SimpleButton { Name = "sbOk", Text = Resources.GeneralOk, Location = new Point(120, 115) };
            SimpleButton sbCancel = new SimpleButton { Name = "sbCancel", Text = Resources.GeneralCancel, Location = new Point(230, 115), DialogResult = DialogResult.Cancel };
            sbOk.Click += sbOk_Click;
            // The label copies the title assigned above, so Text must be set before this line.
            Controls.Add(new LabelControl { Text = Text, Location = new Point(20, 15), AutoSize = true });
            Controls.AddRange(new Control[] { teValue, sbOk, sbCancel });
            if (isCategory)
            {
                cbeColor.Properties.Items.AddRange(new[] { "SteelBlue", "SeaGreen", "DarkOrange", "Firebrick", "SlateGray", "Goldenrod" });
                // Selecting the first entry means ColorName is SteelBlue unless the user picks
                // another colour.
                cbeColor.SelectedIndex = 0;
                Controls.Add(cbeColor);
            }
            CancelButton = sbCancel;
        }

        public string TileCategoryName => isCategory ? teValue.Text.Trim() : null;

        public string ColorName => isCategory ? cbeColor.Text : null;

        public string Barcode => isCategory ? null : teValue.Text.Trim();

        private void sbOk_Click(object sender, EventArgs e)
        {
            // Returning without setting DialogResult keeps the dialog open, so whitespace-only
            // input cannot be accepted.
            if (string.IsNullOrWhiteSpace(teValue.Text))
            {
                Messages.ShowMessageExclamation(isCategory ? Resources.AddTileCategoryFormMes1 : Resources.GeneralBarcodeNotFound);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
