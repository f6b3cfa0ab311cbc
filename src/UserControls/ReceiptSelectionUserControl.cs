/*
 * Lists receipts in a grid and raises ReceiptSelected with the details of the receipt row the user
 * taps. SetParameters must be called first: it sets today's date, shows the search-mode choice
 * when needed, picks the active filter editor and loads the data. FillReceipts reloads the
 * ReceiptsInfo table from the database for the store, the register, the date and the receipt
 * number. It then narrows the rows on the binding source to the current register. Changing the
 * date or the receipt number reloads from the database, while the "show all cash registers" box
 * only re-filters rows already loaded.
 */
using System;
using BbcCore;
using NorvoVik.DataSources.MainPosDataSetTableAdapters;
using NorvoVik.DataSources;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace NorvoVik.UserControls
{
    public partial class ReceiptSelectionUserControl : BaseUserControl
    {
        #region public events

        public event ReceiptSelectedEventHandler ReceiptSelected;

        #endregion
        #region constructor

        public ReceiptSelectionUserControl()
        {
            InitializeComponent();
            SetCaptions();

            // Created after InitializeComponent because it needs gvReceipts; the mouse-up handler
            // asks it whether the gesture was a scroll.
            touchScrollHelper = new TouchScrollHelper(gvReceipts);
        }

        #endregion
        #region Set captions

        private void SetCaptions()
        {
            colCashierName.Caption = Properties.Resources.GeneralCashier;
            colCreateTime.Caption = Properties.Resources.GeneralTime;
            colReceiptNumber.Caption = Properties.Resources.GeneralReceipt;
            colDiscountValue.Caption = Properties.Resources.GeneralDiscount;
            colTotalAmount.Caption = Properties.Resources.GeneralTotal;
            colCardBarcode.Caption = Properties.Resources.GeneralFidelityCard;
            colCashRegister.Caption = Properties.Resources.GeneralCashRegister;

            ceShowAllCashRegisters.Text = Properties.Resources.GeneralShowAllCashRegisters;
            dateEditTicketDateLabel.Text = Properties.Resources.GeneralDate;

            textEditReceiptNumberLabel.Text = Properties.Resources.GeneralReceiptNumber;
            rgSearchMode.Properties.Items[0].Description = Properties.Resources.GeneralSearchByDate;
            rgSearchMode.Properties.Items[1].Description = Properties.Resources.GeneralSearchByReceiptNumber;
        }

        #endregion
        #region public methods

        public void SetParameters(string caption, bool allowPrintCourtesyTicket)
        {
            Caption = caption;
            this.allowPrintCourtesyTicket = allowPrintCourtesyTicket;
            // Setting EditValue raises dateEditReceiptDate_EditValueChanged, so a load can already
            // happen here and again in ConfigureSearchMode, before the explicit FillReceipts call.
            dateEditTicketDate.EditValue = DateTime.Now.Date;

            ShowHideSearchModeRadioGroup();
            ConfigureSearchMode();

            FillReceipts();
        }

        #endregion
        #region ShowHideSearchModeRadioGroup

        private void ShowHideSearchModeRadioGroup()
        {
            // The radio group starts hidden and is only ever shown here, so when receipt numbers
            // reset daily the control stays in date mode.
            if (!PosApp.ResetReceiptNumberDaily)
                rgSearchMode.Visible = true;
        }

        #endregion
        #region filter 

        private void dateEditReceiptDate_EditValueChanged(object sender, EventArgs e)
        {
            FillReceipts();
        }

        private void textEditReceiptNumber_EditValueChanged(object sender, EventArgs e)
        {
            FillReceipts();
        }

        private void FillReceipts()
        {
            try
            {
                string connectionString = PosApp.LocalConnectionString;
                // The remote database is preferred whenever its connection validates; otherwise
                // the local one is used.
                if (PosApp.ValidateRemoteConnection(PosApp.RemoteConnectionString))
                    connectionString = PosApp.RemoteConnectionString;

                ReceiptsInfoTableAdapter.Connection.ConnectionString = connectionString;

                // In date mode the receipt number is null, and in number mode the date is null, so
                // only one of the two criteria is set at a time.
                ReceiptsInfoTableAdapter.Fill(PosDataSet.ReceiptsInfo, PosApp.StoreId, PosApp.CashRegister,
                    (DateTime?)dateEditTicketDate.EditValue, (int?)textEditReceiptNumber.EditValue);

                // The adapter clears the table before each fill, so the register filter is applied
                // again to the fresh rows.
                FilterByCashRegister();
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleException(exc);
            }
        }

        #endregion
        #region gridControl1_MouseUp

        private void gridControl1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // A mouse-up that ends a touch scroll must not count as a receipt selection.
                if (touchScrollHelper.HasScrolled)
                    return;

                GridHitInfo info = gvReceipts.CalcHitInfo(e.Location);
                // Group rows are skipped because the grid groups by one column, and nothing is
                // built when no handler is attached.
                if (info.InRow && ReceiptSelected != null && !info.InGroupRow)
                {
                    var row = gvReceipts.GetDataRow(info.RowHandle) as MainPosDataSet.ReceiptsInfoRow;

                    if (row != null)
                    {
                        int _receiptNumber = row.ReceiptNumber;
                        Guid _receiptId = row.ReceiptId;
                        int _transactionSign = row.TransactionSign;
                        // A null receipt type is reported as "E"; other nullable columns become
                        // null values rather than throwing.
                        string _receiptType = row.IsReceiptTypeNull() ? "E" : row.ReceiptType;
                        Guid? _orderId = row.IsOrderIdNull() ?
                            new Guid?() : new Guid?(row.OrderId);
                        int? _zReportNumber = row.IsZReportNumberNull() ?
                            new int?() : new int?(row.ZReportNumber);
                        string fiscalPrinterSerial = row.IsFiscalPrinterSNNull() ?
                            null : row.FiscalPrinterSN;

                        DateTime _createTime = row.CreateTime;
                        Contact contact = null;

                        // The contact is looked up by passing the row's ContactId, as text, to the
                        // barcode lookup.
                        if (!row.IsContactIdNull())
                            contact = Contact.GetContactByBarcode(row.ContactId.ToString());

                        // The event carries the row's CashRegister column, so receipts from other
                        // registers are reported with their own register when all are shown.
                        ReceiptSelected(this,
                            new ReceiptSelectedEventArgs(row.CashRegister, _createTime,
                                _receiptNumber, _receiptId, _orderId, contact
                                    , _transactionSign, _receiptType, _zReportNumber, fiscalPrinterSerial));
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleException(exc);
            }
        }

        #endregion
        #region simpleButtonLoad_Click

        private void simpleButtonLoad_Click(object sender, EventArgs e)
        {
            FillReceipts();
        }

        #endregion
        #region ceShowAllCashRegisters_CheckedChanged

        private void ceShowAllCashRegisters_CheckedChanged(object sender, EventArgs e)
        {
            FilterByCashRegister();
        }

        #endregion
        #region FilterByCashRegister

        private void FilterByCashRegister()
        {
            // Unchecked, the filter string for register 3 is "CashRegister = 3", so only the
            // current register's receipts stay visible.
            if (ceShowAllCashRegisters.Checked)
                receiptsInfoBindingSource.Filter = null;
            else
                receiptsInfoBindingSource.Filter = string.Format("CashRegister = {0}", PosApp.CashRegister);
        }

        private void rgSearchMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConfigureSearchMode();
        }

        private void ConfigureSearchMode()
        {

            // Value 0 means search by date: the date is reset to today and the number cleared. Any
            // other value sets receipt number 1 and clears the date. Each of these EditValue
            // changes can trigger a reload.
            if ((int)rgSearchMode.EditValue == 0)
            {
                dateEditTicketDate.Visible = true;
                dateEditTicketDateLabel.Visible = true;
                dateEditTicketDate.EditValue = DateTime.Now.Date;

                textEditReceiptNumber.Visible = false;
                textEditReceiptNumberLabel.Visible = false;
                textEditReceiptNumber.EditValue = null;
            }
            else
            {
                dateEditTicketDate.Visible = false;
                dateEditTicketDateLabel.Visible = false;
                dateEditTicketDate.EditValue = null;

                textEditReceiptNumber.Visible = true;
                textEditReceiptNumberLabel.Visible = true;
                textEditReceiptNumber.EditValue = 1;
            }

        }
        #endregion
    }
}
