/*
 * Builds a touch tile menu of a fidelity customer's redemption options and reports the choice
 * through FidelityPointsAmountSelected or VoucherSelected. SetParameters is the entry point. It
 * shows card warnings, loads point rules and vouchers into fidelityPointsDataSet1, and appends
 * vouchers from the default voucher engine. It then turns rules into tiles in tileGroupButtons and
 * vouchers into tiles in tileGroupVouchers. Each tile's Tag holds its source row, which the click
 * handlers read back. A welcome-voucher tile may also be added; clicking it generates the voucher
 * on the central server and rebuilds the voucher tiles.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BbcCore;
using DevExpress.XtraEditors;
using NorvoVik.DataSources;

namespace NorvoVik.UserControls
{
  

  public class FidelityPointsUserControl : BaseUserControl
    {
        private NorvoVik.DataSources.FidelityPointsDataSet fidelityPointsDataSet1;
        private NorvoVik.DataSources.FidelityPointsDataSetTableAdapters.FidelityPointsGetRulesTableAdapter fidelityPointsGetRulesTableAdapter;
        private DevExpress.XtraEditors.TileControl tileControlMeniu;
        private DevExpress.XtraEditors.TileGroup tileGroupButtons;
        private DevExpress.XtraEditors.TileGroup tileGroupVouchers;
        private NorvoVik.DataSources.FidelityPointsDataSetTableAdapters.POSFidelityGetVouchersTableAdapter posFidelityGetVouchersTableAdapter1;
        /// <summary>
        /// Raised when a point-rule tile is clicked; with no handler attached the click does
        /// nothing.
        /// </summary>
        public event FidelityPointsAmountSelectedEventHandler FidelityPointsAmountSelected;
        private NorvoVik.DataSources.DailyArticleSalesDataSetTableAdapters.DailySalesGetInfoTableAdapter dailySalesGetInfoTableAdapter1;
        private NorvoVik.DataSources.DailyArticleSalesDataSetTableAdapters.DailySalesGetInfoTableAdapter dailySalesGetInfoTableAdapter2;
        private PictureBox pbWorning;
        private TextBox tbWarning;
        private PanelControl pcWarnings;
        /// <summary>
        /// Raised with the voucher code when a voucher tile is clicked.
        /// </summary>
        public event VoucherSelectedEventHandler VoucherSelected;
        private System.ComponentModel.IContainer components = null;

        public FidelityPointsUserControl()
        {
            InitializeComponent();

            this.Caption = Properties.Resources.FidelityPointsMessage1;
        }

        /// <summary>
        /// Method for populating the screen.
        /// Also receives additional information that can be displayed.
        /// </summary>
        public void SetParameters(Contact contact, int pointsAvailable, int usedPoints, PromoEngine.CardInfo cardInfo)
        {
            //Clean both tile groups
            this.tileGroupButtons.Items.Clear();
            // Clearing both groups first lets SetParameters be called again for another contact
            // without tiles from the earlier call remaining.
            this.tileGroupVouchers.Items.Clear();
            // The warnings panel is hidden on each call and shown again only when the card info
            // carries warnings.
            this.pcWarnings.Visible = false;

            try
            {
                // Each warning goes on its own line of the read-only text box; any exception in
                // this block is caught and ignored, so the rest of the method still runs.
                if (cardInfo != null && cardInfo.Warnings != null)
                {
                    this.pcWarnings.Visible = true;
                    this.tbWarning.Text = string.Join(Environment.NewLine, cardInfo.Warnings);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                // Point rules are loaded only for the DSC redemption type on cards that PosApp
                // does not treat as ECRM cards; otherwise the rules table is emptied so that no
                // rule tiles remain from an earlier call.
                if (contact.FidelityCard.FidelityRedemptionType == "DSC" && !PosApp.IsECRMFidelityCard(contact.FidelityCard.FidelityCardCode))
                {
                    fidelityPointsGetRulesTableAdapter.Connection.ConnectionString = PosApp.RemoteConnectionString;
                    
                    // Rules come from the remote database for the available points, the card id
                    // and the points already used.
                    fidelityPointsGetRulesTableAdapter.Fill(this.fidelityPointsDataSet1.FidelityPointsGetRules, pointsAvailable, contact.FidelityCard.FidelityCardId,usedPoints);
                }
                else
                    this.fidelityPointsDataSet1.FidelityPointsGetRules.Clear();

                // Vouchers for this store, cash register and contact come from the central server;
                // ClearBeforeFill replaces the table's earlier rows.
                posFidelityGetVouchersTableAdapter1.Connection.ConnectionString = PosApp.CentralServerConnectionString;
                this.posFidelityGetVouchersTableAdapter1.Fill(this.fidelityPointsDataSet1.POSFidelityGetVouchers, PosApp.StoreId,(int)PosApp.CashRegister, contact.ContactId);

                var table = fidelityPointsDataSet1.POSFidelityGetVouchers;
                
                // Must follow the Fill: with ClearBeforeFill set, filling afterwards would remove
                // the appended engine rows.
                GetFidelityEngineVouchers(contact, table);
            }
            catch (Exception ex)
            {
                // A failure while loading rules or vouchers is handled here, and the tile building
                // below still runs on whatever rows the tables hold.
                BbcCore.ErrorHandling.HandleException(ex);
            }

            foreach (FidelityPointsDataSet.FidelityPointsGetRulesRow row in this.fidelityPointsDataSet1.FidelityPointsGetRules.Rows)
            {
                // Rules with a PointsRangeStart of zero or less get no tile.
                if (row.PointsRangeStart > 0)
                {
                    TileItem item = new TileItem();
                    item.Name = row.PointsRangeStart + " " + Properties.Resources.GeneralPoints;
                    // Tag keeps the whole rule row so that item_ItemClick can read the discount,
                    // points, redemption type and generator id.
                    item.Tag = row;
                    // For a rule starting at 500 points with a DiscountValue of 12.5, the text
                    // reads "500", the points caption, then "(12.50" and the currency id; N2
                    // follows the current culture.
                    item.Text = string.Format("{0} {1} ({2:N2} {3})", row.PointsRangeStart, Properties.Resources.GeneralPoints, row.DiscountValue, PosApp.CurrencyId);
                    item.TextAlignment = TileItemContentAlignment.MiddleCenter;
                    item.AppearanceItem.Normal.BackColor = Color.LightBlue;
                    item.AppearanceItem.Normal.BackColor2 = Color.DarkSlateGray;
                    item.AppearanceItem.Normal.GradientMode = LinearGradientMode.BackwardDiagonal;
                    item.ItemClick += new TileItemClickEventHandler(item_ItemClick);
                    this.tileGroupButtons.Items.Add(item);
                }
            }
            foreach (DataSources.FidelityPointsDataSet.POSFidelityGetVouchersRow row in fidelityPointsDataSet1.POSFidelityGetVouchers.Rows)
            {
                TileItem item = new TileItem();
                item.Name = row.VoucherCode;
                item.Tag = row;
                item.ItemSize = TileItemSize.Wide;
                // The second line shows the promotion code, or the voucher code when that is null,
                // then the value. A DiscountValue of 5 prints as currency; a DiscountValue of 0
                // with a DiscountPercentage of 0.15 uses the P format, which multiplies by 100 to
                // show 15 percent; when both are zero, "0" is shown. The last line is the expiry
                // day.
                item.Text = string.Format("{0} \n{1} : {2} \n{3}", row.Name, row.PromotionCode ?? row.VoucherCode,
                    (row.DiscountValue != 0) ? row.DiscountValue.ToString("C2"):(row.DiscountPercentage!=0?(row.DiscountPercentage.ToString("P")):"0")                    
                    ,row.ExpireDate.ToString("dd/MM/yyyy"));
                item.TextAlignment = TileItemContentAlignment.MiddleCenter;
                item.AppearanceItem.Normal.BackColor = Color.DarkGreen;
                item.AppearanceItem.Normal.BackColor2 = Color.DarkSlateGray;
                item.AppearanceItem.Normal.GradientMode = LinearGradientMode.BackwardDiagonal;
                // Central-server and engine vouchers share this handler, since both are rows of
                // the same table.
                item.ItemClick += voucherItem_ItemClick;
                this.tileGroupVouchers.Items.Add(item);
            }

            //If the client has been created today, the client is not a legal person and the VoucherGeneratorId exists, creates the option to be shown on the GUI
            if (contact.CreateTime.Date == DateTime.Now.Date && !contact.IsLegalPerson && PosApp.WelcomeVoucherGeneratorId != null)
            {
                // Reached only for a contact created on today's date who is not a legal person,
                // when a welcome voucher generator id is configured.
                TileItem item = new TileItem();
                item.Name = "GenerateWelcomeVoucher";
                // Tag stores ContactId, which the click handler unboxes as a Guid.
                item.Tag = contact.ContactId;
                item.ItemSize = TileItemSize.Wide;
                item.Text = Properties.Resources.FidelityPointsUserControlGenerateWelcomeVoucher;
                item.TextAlignment = TileItemContentAlignment.MiddleCenter;
                item.AppearanceItem.Normal.BackColor = Color.DarkGreen;
                item.AppearanceItem.Normal.BackColor2 = Color.DarkSlateGray;
                item.AppearanceItem.Normal.GradientMode = LinearGradientMode.BackwardDiagonal;
                item.ItemClick += generateWelcomeVoucherItem_ItemClick;
                // The tile joins the voucher group, so the handler's clearing of that group also
                // removes this tile.
                this.tileGroupVouchers.Items.Add(item);
            }
        }
     

        /// <summary>
        /// Adds the default voucher engine's vouchers for the card code and the contact's external
        /// code as new rows of the given table; if PosApp has no default engine, the table is left
        /// unchanged.
        /// </summary>
        private static void GetFidelityEngineVouchers(Contact contact, DataTable posFidelityGetVouchers)
        {
            var defaultVoucherEngine = PosApp.GetDefaultVoucherEngine();

            if (defaultVoucherEngine == null)
                return;

           var vouchers=defaultVoucherEngine.FindAllByFidelityCard(contact.FidelityCard.FidelityCardCode,contact.ExternalCode);
            foreach (var voucher in vouchers)
            {
                var row = posFidelityGetVouchers.NewRow();
                       row["VoucherCode"] = voucher.VoucherCode;
                        row["ContactId"] = contact.ContactId;
                        row["DiscountValue"] = voucher.Amount;
                        // With the percentage at zero, the tile shows the engine amount as
                        // currency whenever that amount is non-zero.
                        row["DiscountPercentage"] = 0;
                        row["Name"] = voucher.PromotionDescription;
                        // A voucher without an end date gets the fixed date written here, so
                        // ExpireDate always holds a value for the tile's date formatting.
                        row["ExpireDate"] = voucher.ValidityEndDate ?? new DateTime(2099, 12, 31);
                        row["PromotionCode"] = voucher.PromotionCode;
                       posFidelityGetVouchers.Rows.Add(row);
            }
        }

        void item_ItemClick(object sender, TileItemEventArgs e)
        {
            // SetParameters set Tag to the rule row, so this cast matches every rule tile.
            FidelityPointsDataSet.FidelityPointsGetRulesRow row = (FidelityPointsDataSet.FidelityPointsGetRulesRow)((DevExpress.XtraEditors.TileItem)sender).Tag;
            if (this.FidelityPointsAmountSelected != null)
            {
                // A null VoucherGeneratorId column is turned into a null int? instead of being
                // read directly.
                int? voucherGeneratorId = row.IsVoucherGeneratorIdNull() ? (int?)null : row.VoucherGeneratorId;
                // The rule's RedemptionType is passed into the constructor's discountType
                // parameter.
                this.FidelityPointsAmountSelected(this, new FidelityPointsAmountSelectedEventArgs(row.DiscountValue, row.PointsRangeStart, row.RedemptionType,voucherGeneratorId));
            }
        }

        private void voucherItem_ItemClick(object sender, TileItemEventArgs e)
        {
            // Tag holds the voucher row for both central-server and engine vouchers; only its code
            // is passed on.
            FidelityPointsDataSet.POSFidelityGetVouchersRow row = (FidelityPointsDataSet.POSFidelityGetVouchersRow)
                                                                  ((TileItem)sender).Tag;
            if (this.VoucherSelected != null)
            {
                this.VoucherSelected(this, new VoucherSelectedEventArgs(row.VoucherCode));
            }
        }

        private void generateWelcomeVoucherItem_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {

                Guid contactId = (Guid)((TileItem)sender).Tag;
                string connectionString = PosApp.CentralServerConnectionString;
                // The tile exists only if WelcomeVoucherGeneratorId was non-null when
                // SetParameters ran, which the cast relies on.
                int voucherGeneratorId = (int)PosApp.WelcomeVoucherGeneratorId;
                // The two checks run in order and throw with localized messages; the catch below
                // passes these to ErrorHandling, and no voucher is generated.
                if (ContactOperations.IsVoucherAlreadyGeneratedForContact(contactId, voucherGeneratorId, connectionString))
                {
                    throw new Exception(Properties.Resources.FidelityPointsUserControlWelcomeVoucherAlreadyGenerated);
                }
                if (!ContactOperations.ShouldCreateWelcomeVoucherForContact(contactId, voucherGeneratorId))
                {
                    throw new Exception(Properties.Resources.FidelityPointsUserControlContactMissingInformation);
                }

                // After generation, the voucher group is cleared, which also removes this welcome
                // tile, and it is refilled from the central server alone.
                ContactOperations.GenerateVoucherForContact(contactId, voucherGeneratorId, connectionString);
                this.tileGroupVouchers.Items.Clear();
                posFidelityGetVouchersTableAdapter1.Connection.ConnectionString = PosApp.CentralServerConnectionString;
                this.posFidelityGetVouchersTableAdapter1.Fill(this.fidelityPointsDataSet1.POSFidelityGetVouchers, PosApp.StoreId, (int)PosApp.CashRegister, contactId);

                foreach (DataSources.FidelityPointsDataSet.POSFidelityGetVouchersRow row in fidelityPointsDataSet1.POSFidelityGetVouchers.Rows)
                {
                    TileItem item = new TileItem();
                    item.Name = row.VoucherCode;
                    item.Tag = row;
                    item.ItemSize = TileItemSize.Wide;
                    // These rebuilt tiles show only the name and voucher code and use the same
                    // voucherItem_ItemClick handler.
                    item.Text = string.Format("{0} {1}", row.Name, row.VoucherCode);
                    item.TextAlignment = TileItemContentAlignment.MiddleCenter;
                    item.AppearanceItem.Normal.BackColor = Color.DarkGreen;
                    item.AppearanceItem.Normal.BackColor2 = Color.DarkSlateGray;
                    item.AppearanceItem.Normal.GradientMode = LinearGradientMode.BackwardDiagonal;
                    item.ItemClick += new TileItemClickEventHandler(voucherItem_ItemClick);
                    this.tileGroupVouchers.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Disposes the designer components held in components, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the dataset and adapters, a tile control holding the rule group before the
        /// voucher group, and a bottom-docked warnings panel. The panel holds an icon and a
        /// read-only multi-line text box and stays hidden until SetParameters shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.fidelityPointsDataSet1 = new NorvoVik.DataSources.FidelityPointsDataSet();
            this.fidelityPointsGetRulesTableAdapter = new NorvoVik.DataSources.FidelityPointsDataSetTableAdapters.FidelityPointsGetRulesTableAdapter();
            this.tileControlMeniu = new DevExpress.XtraEditors.TileControl();
            this.tileGroupButtons = new DevExpress.XtraEditors.TileGroup();
            this.tileGroupVouchers = new DevExpress.XtraEditors.TileGroup();
            this.posFidelityGetVouchersTableAdapter1 = new NorvoVik.DataSources.FidelityPointsDataSetTableAdapters.POSFidelityGetVouchersTableAdapter();
            this.dailySalesGetInfoTableAdapter1 = new NorvoVik.DataSources.DailyArticleSalesDataSetTableAdapters.DailySalesGetInfoTableAdapter();
            this.dailySalesGetInfoTableAdapter2 = new NorvoVik.DataSources.DailyArticleSalesDataSetTableAdapters.DailySalesGetInfoTableAdapter();
            this.pbWorning = new System.Windows.Forms.PictureBox();
            this.tbWarning = new System.Windows.Forms.TextBox();
            this.pcWarnings = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.fidelityPointsDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWorning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcWarnings)).BeginInit();
            this.pcWarnings.SuspendLayout();
            this.SuspendLayout();
            // 
            // fidelityPointsDataSet1
            // 
            this.fidelityPointsDataSet1.DataSetName = "FidelityPointsDataSet";
            this.fidelityPointsDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // fidelityPointsGetRulesTableAdapter
            // 
            this.fidelityPointsGetRulesTableAdapter.ClearBeforeFill = true;
            // 
            // tileControlMeniu
            // 
            this.tileControlMeniu.AllowDrag = false;
            this.tileControlMeniu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControlMeniu.Groups.Add(this.tileGroupButtons);
            this.tileControlMeniu.Groups.Add(this.tileGroupVouchers);
            this.tileControlMeniu.ItemSize = 90;
            this.tileControlMeniu.Location = new System.Drawing.Point(0, 0);
            this.tileControlMeniu.Name = "tileControlMeniu";
            this.tileControlMeniu.Size = new System.Drawing.Size(310, 255);
            this.tileControlMeniu.TabIndex = 1;
            this.tileControlMeniu.Text = "tileControl1";
            // 
            // tileGroupButtons
            // 
            this.tileGroupButtons.Name = "tileGroupButtons";
            // 
            // tileGroupVouchers
            // 
            this.tileGroupVouchers.Name = "tileGroupVouchers";
            // 
            // posFidelityGetVouchersTableAdapter1
            // 
            this.posFidelityGetVouchersTableAdapter1.ClearBeforeFill = true;
            // 
            // dailySalesGetInfoTableAdapter1
            // 
            this.dailySalesGetInfoTableAdapter1.ClearBeforeFill = true;
            // 
            // dailySalesGetInfoTableAdapter2
            // 
            this.dailySalesGetInfoTableAdapter2.ClearBeforeFill = true;
            // 
            // pbWorning
            // 
            this.pbWorning.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbWorning.Image = Properties.Resources.icoWarning;
            this.pbWorning.Location = new System.Drawing.Point(2, 2);
            this.pbWorning.Name = "pbWorning";
            this.pbWorning.Size = new System.Drawing.Size(64, 63);
            this.pbWorning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbWorning.TabIndex = 4;
            this.pbWorning.TabStop = false;
            // 
            // tbWarning
            // 
            this.tbWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbWarning.Location = new System.Drawing.Point(66, 2);
            this.tbWarning.Multiline = true;
            this.tbWarning.Name = "tbWarning";
            this.tbWarning.ReadOnly = true;
            this.tbWarning.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbWarning.Size = new System.Drawing.Size(242, 63);
            this.tbWarning.TabIndex = 5;
            // 
            // pcWarnings
            // 
            this.pcWarnings.Controls.Add(this.tbWarning);
            this.pcWarnings.Controls.Add(this.pbWorning);
            this.pcWarnings.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pcWarnings.Location = new System.Drawing.Point(0, 188);
            this.pcWarnings.Name = "pcWarnings";
            this.pcWarnings.Size = new System.Drawing.Size(310, 67);
            this.pcWarnings.TabIndex = 6;
            this.pcWarnings.Visible = false;
            // 
            // FidelityPointsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pcWarnings);
            this.Controls.Add(this.tileControlMeniu);
            this.Name = "FidelityPointsUserControl";
            this.Size = new System.Drawing.Size(310, 255);
            ((System.ComponentModel.ISupportInitialize)(this.fidelityPointsDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWorning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcWarnings)).EndInit();
            this.pcWarnings.ResumeLayout(false);
            this.pcWarnings.PerformLayout();
            this.ResumeLayout(false);

        }
    }

  /// <summary>
    /// Manages the event of the selection of an amount of fidelity point, for redemption
    /// </summary>
    public class FidelityPointsAmountSelectedEventArgs
    {
        public decimal Amount; //amount of the discount
        public int PointsUsed; //amount of points used
        public string RedemptionType; //redemption type
        /// <summary>
        /// Null when the rule row has no voucher generator id.
        /// </summary>
        public int? VoucherGeneratorId;
        /// <summary>
        /// The discountType argument is stored as RedemptionType; item_ItemClick passes the rule's
        /// RedemptionType here.
        /// </summary>
        public FidelityPointsAmountSelectedEventArgs(decimal amount, int pointsUsed, string discountType, int? voucherGeneratorId)
        {
            this.Amount = amount;
            this.PointsUsed = pointsUsed;
            this.RedemptionType = discountType;
            this.VoucherGeneratorId = voucherGeneratorId;
        }
    }

    /// <summary>
    /// Carries only the code of the clicked voucher tile.
    /// </summary>
    public class VoucherSelectedEventArgs
    {
        public string VoucherCode;
        public VoucherSelectedEventArgs(string voucherCode)
        {
            this.VoucherCode = voucherCode;
        }
    }
}
