/*
 * Shows the pending Satispay payments in a grid and lets the cashier accept the one whose amount
 * equals the sale total. A 4-second timer, first fired by hand on load, fetches the list on a
 * worker thread. It marshals the result or the error back to the UI thread, where SetDataSource
 * rebinds the grid and keeps the focus on the same payment. OnSelectedPaymentChanged turns Accept
 * on only for an exact amount match. Accept closes the dialog with OK and leaves TransactionId and
 * Amount for the caller to read.
 */
using BbcCore;
using BbcCore.Payments;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace NorvoVik.PaymentTerminals
{
    public partial class SatispayForm : Form
    {
        /// <summary>
        /// Used for fetching, accepting and cancelling payments; the parameterless constructor
        /// leaves it unset.
        /// </summary>
        private SatispayClient satispayClient;

        /// <summary>
        /// Set to the accepted payment's id just after DialogResult becomes OK; the caller reads it
        /// once ShowDialog returns.
        /// </summary>
        public string TransactionId { get; set; }
        public decimal Amount { get; set; }

        /// <summary>
        /// Cleared after the first completed poll, so the automatic search for a matching payment
        /// runs once and never overrides a later manual choice.
        /// </summary>
        bool firstLoad = true;

        List<SatispayPayment> satispayPayments = new List<SatispayPayment>();
        DataTable table = new DataTable();
        /// <summary>
        /// The sale total; a payment can be accepted only when its AmountToPay equals this value
        /// exactly.
        /// </summary>
        decimal totalAmount = 0;
        /// <summary>
        /// Row handle of the focused row. After every refresh, focus returns to the same payment id
        /// when it is still listed, otherwise to this position.
        /// </summary>
        int lastPaymentIndex = 0;

        public SatispayForm()
        {
            InitializeComponent();
            sbAccept.Enabled = false;
        }

        /// <summary>
        /// Shows panelMain so the grid, not the error panel, is visible until a poll fails.
        /// </summary>
        public SatispayForm(SatispayClient satispayClient, decimal totalAmount)
        {
            InitializeComponent();
            SetCaptions();
            this.satispayClient = satispayClient;
            this.totalAmount = totalAmount;

            sbAccept.Enabled = false;
            gridControl1.DataSource = null;
            lcError.Text = Properties.Resources.PosAppMess23;
            panelMain.BringToFront();
        }

        private void SetCaptions()
        {
            Text = Properties.Resources.SatispayPaymentName;
            sbAccept.Text = Properties.Resources.GeneralAccept;
            sbCancel.Text = Properties.Resources.GeneralCancel;
            gcCustomerName.Caption = Properties.Resources.GeneralCustomerName;
            gcCurrency.Caption = Properties.Resources.GeneralCurrency;
            gcAmountToPay.Caption = Properties.Resources.GeneralAmountToPay;
        }

        /// <summary>
        /// Runs the remote call on a worker thread so the UI stays responsive; all grid and panel
        /// updates go through Invoke because the worker thread must not touch controls.
        /// </summary>
        private async Task LoadPaymentsInGridAsync()
        {
            List<SatispayPayment> pendingPayments = null;

            await Task.Run(() =>
            {
                try
                {
                    pendingPayments = satispayClient.GetPendingPaymentsList();

                    foreach (var p in pendingPayments)
                    {
                        // Divides each amount by 100 before binding, so 1250 becomes 12.50 and can
                        // be compared with totalAmount.
                        p.AmountToPay = Convert.ToDecimal(p.AmountToPay) / 100;
                    }

                    // Skipped when the window handle no longer exists, as after the form has
                    // closed, because Invoke needs a handle.
                    if(this.IsHandleCreated) this.Invoke(new SetDataSourceEventHandler(SetDataSource), new object[] { pendingPayments });
                }
                catch (Exception ex)
                {
                    // Any failure, including one thrown while converting amounts, switches the
                    // view to the error panel; the next successful tick brings the grid back
                    // through SetDataSource.
                    if(this.IsHandleCreated) this.Invoke(new ShowErrorEventHandler(ShowErrorMessage), new object[] { ex });
                }
            });
        }

        private void ShowErrorMessage(Exception ex)
        {
            lcErrorDetails.Text = "Error Details: " + ex.Message;
            panelError.BringToFront();
        }

        public delegate void SetDataSourceEventHandler(List<SatispayPayment> pendingPayments);
        public delegate void ShowErrorEventHandler(Exception ex);

        /// <summary>
        /// The Id of the focused row is read before rebinding, since the old data is gone once
        /// DataSource changes. FocusedRowChanged is detached during the swap and
        /// OnSelectedPaymentChanged is called once at the end instead. For example, if payment B
        /// moves from row 2 to row 0, focus follows it to row 0. If B has disappeared, focus stays
        /// at row 2.
        /// </summary>
        private void SetDataSource(List<SatispayPayment> pendingPayments)
        {
            string lastPaymentId = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Id") as string;
            gridView1.FocusedRowChanged -= gridView1_FocusedRowChanged;
            gridControl1.DataSource = new BindingSource(
                    new BindingList<SatispayPayment>(pendingPayments), null);
            gridView1.FocusedRowChanged += gridView1_FocusedRowChanged;

            int focusIndex = lastPaymentId == null ? -1 : pendingPayments.FindIndex(p => p.Id == lastPaymentId);
            gridView1.FocusedRowHandle = gridView1.GetRowHandle(focusIndex >= 0 ? focusIndex : lastPaymentIndex);

            OnSelectedPaymentChanged();
            panelMain.BringToFront();
        }

        /// <summary>
        /// ShowDialog returns only after this handler ends, so TransactionId and Amount are set in
        /// time even though DialogResult is set first. If the accept call throws, the error is
        /// logged and the dialog stays open.
        /// </summary>
        private void sbAccept_Click(object sender, EventArgs e)
        {
            string paymentId = (string)gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Id");
            try
            {
                if (!string.IsNullOrEmpty(paymentId))
                {
                    satispayClient.AcceptPayment(paymentId);

                    DialogResult = DialogResult.OK;
                    TransactionId = paymentId;
                    // Accept is enabled only when the focused amount equals totalAmount, so this
                    // is also the accepted payment's amount.
                    Amount = totalAmount;
                }
            }
            catch(Exception ex)
            {
                LogHandling.LogMessageToDisk("Error '" + ex.Message + "' on ACCEPT operation. The paymentId is: "+ paymentId);
            }
        }

        /// <summary>
        /// Unlike Accept, this leaves the dialog open and sets no DialogResult.
        /// </summary>
        private void sbCancel_Click(object sender, EventArgs e)
        {
            string paymentId = (string)gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "Id");
            try
            {
                if (!string.IsNullOrEmpty(paymentId))
                    satispayClient.CancelPayment(paymentId);
            }
            catch(Exception ex)
            {
                LogHandling.LogMessageToDisk("Error '" + ex.Message + "' on CANCEL operation. The paymentId is: " + paymentId);
            }
        }

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            OnSelectedPaymentChanged();
        }

        /// <summary>
        /// Accept stays disabled unless the focused row's amount equals the total exactly: with a
        /// total of 12.50, a row of 12.50 enables it and a row of 12.49 does not. Cancel needs a
        /// focused data row, that is a non-negative handle.
        /// </summary>
        private void OnSelectedPaymentChanged()
        {
            sbAccept.Enabled = false;
            lastPaymentIndex = gridView1.FocusedRowHandle;
            var currentAmount = Convert.ToDecimal(gridView1.GetRowCellValue(lastPaymentIndex, "AmountToPay"));
            if (currentAmount == totalAmount)
            {
                sbAccept.Enabled = true;
            }

            sbCancel.Enabled = gridView1.FocusedRowHandle >= 0;
        }

        /// <summary>
        /// Focuses the first row in grid order whose amount matches; if no row matches, focus and
        /// buttons are left as SetDataSource set them.
        /// </summary>
        private void TryToFindFirstRightPayment()
        {
            for(int i=0; i < gridView1.DataRowCount; i++)
            {
                var currentAmount = (decimal)gridView1.GetRowCellValue(i, "AmountToPay");
                if (currentAmount == totalAmount)
                {
                    gridView1.FocusedRowHandle = i;
                    sbAccept.Enabled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Awaiting keeps the first-load search after the grid has been filled by that poll.
        /// </summary>
        private async void timer1_Tick(object sender, EventArgs e)
        {
            await LoadPaymentsInGridAsync();
            if (firstLoad)
            {
                TryToFindFirstRightPayment();
                firstLoad = false;
            }
        }

        private void SatispayForm_Load(object sender, EventArgs e)
        {
            timer1.Enabled = true;
            // Polls at once instead of waiting for the first 4-second interval.
            timer1_Tick(timer1, EventArgs.Empty);
        }

        private void SatispayForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopped so no further ticks start polls after the dialog closes.
            timer1.Stop();
            timer1.Dispose();
        }
    }
}
