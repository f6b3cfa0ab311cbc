/*
 * Builds one button for each gift-card voucher generator read from the server. Pressing a button
 * raises GiftCardSelected with a voucher created from that generator. No buttons exist until
 * SetParameters runs, and calling it again rebuilds them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BbcCore;
using DevExpress.XtraEditors;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// The gift cards the store sells, one button each: the voucher generators sold as a product
    /// that pay like money. The one picked is raised with GiftCardSelected as a new voucher.
    /// </summary>
    public partial class GiftCardSelectorUserControl : BaseUserControl
    {
        public event GiftCardSelectedEventHandler GiftCardSelected;

        public GiftCardSelectorUserControl()
        {
            InitializeComponent();
            Caption = Resources.MainMenuGiftCard;
        }

        public void SetParameters()
        {
            // Disposing a control removes it from its parent, so the count falls on each pass and
            // the loop ends with the panel empty. This keeps repeated calls from stacking
            // duplicate buttons.
            while (flowLayoutPanelGiftCards.Controls.Count > 0)
                flowLayoutPanelGiftCards.Controls[0].Dispose();
            try
            {
                SqlCommand command = new SqlCommand("SELECT VoucherGeneratorId, Name FROM VoucherGenerators WHERE StyleId IS NOT NULL AND RedemptionType IN ('ECN', 'FIN') ORDER BY Name",
                    new SqlConnection(PosApp.RemoteConnectionString));
                foreach (DataRow row in DatabaseOperations.SqlFillDataTable(command).Rows)
                {
                    // Tag carries the generator id that the click handler reads back; Name and
                    // Text come from the same row.
                    SimpleButton button = new SimpleButton { Name = "sb" + row["VoucherGeneratorId"], Text = (string)row["Name"], Tag = row["VoucherGeneratorId"], Width = 140, Height = 70 };
                    button.Click += button_Click;
                    flowLayoutPanelGiftCards.Controls.Add(button);
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            try
            {
                // CreateVoucherByGeneratorId is called on every press, so pressing the same button
                // twice makes two calls and raises two events.
                Voucher voucher = Voucher.CreateVoucherByGeneratorId(Convert.ToInt32(((SimpleButton)sender).Tag));
                GiftCardSelected?.Invoke(this, new GiftCardSelectedEventArgs(voucher));
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }
    }
}
