/*
 * Compares the till's own figures for today with those read from the fiscal printer or counted by
 * the cashier, then records the close of the fiscal day. LoadUserControl fills the App edits from
 * one FDCLoadFiscalDay row, clears the Rev edits and refills those it can from the printer.
 * Counting a closing amount swaps the main panel for a CurrencyDivisionUserControl, and its
 * confirm writes the total back into the clicked edit. Every change recomputes the department sums
 * and repaints the panel, so Rev amounts that differ from their App amounts get a red frame. Save
 * inserts one FiscalDayCloses row and keeps its id, which enables the report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BbcCore;
using DevExpress.XtraEditors;
using NorvoVik.DataSources;
using NorvoVik.FiscalPrinters;
using NorvoVik.Reports;
using Resources = NorvoVik.Properties.Resources;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// The close of the till's fiscal day. Beside each amount the program recorded today (App...,
    /// from FDCLoadFiscalDay) stands the amount read from the fiscal printer or counted by the
    /// cashier (Rev...): clicking the cash, checks or tickets at the end of the day counts them.
    /// Save writes the close to FiscalDayCloses, Report prints it, Z Report closes the printer's day.
    /// </summary>
    public partial class CloseFiscalDayUserControl : BaseUserControl
    {
        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyDivisionId, colCurrencyDivisionId1, colValue1, colTotalCount1;
        private Panel panelMain;
        private TextEdit teRedeemedVouchers, teAppRefundsCash2, teAppRefundsTicket, teRevRefundsTotal, teAppRefundsTotal,
            teAppRefundsCash, textEditRevCreditCardManual, textEditAppCreditCardManual, textEditAppDebitCardManual,
            textEditRevDebitCardManual, textEditRevCreditCardUnicredit, textEditRevDebitCardUnicredit,
            textEditAppCreditCardUnicredit, textEditAppDebitCardUnicredit, textEditRevDebitCardSella, textEditRevCreditCardSella,
            textEditAppDebitCardSella, textEditAppCreditCardSella, textEditRevSalesTicket, textEditAppDepositsTicket,
            textEditRevCloseDayTicket, textEditAppCloseDayTicket, textEditAppSalesTicket, textEditReasonDifference,
            textEditRevSumDepartmentSales, textEditAppSumDepartmentSales, textEditRevD4, textEditRevD3, textEditRevD2,
            textEditRevD1, textEditAppD4Cash, textEditAppD3Cash, textEditAppD2Cash, textEditAppD1Cash, textEditRevOpenDayCash,
            textEditRevCloseDayCash, textEditRevSalesCash, textEditAppCloseDayCash, textEditAppExpensesCash,
            textEditAppDepositsCash, textEditAppSalesCash, textEditAppOpenDayCash, textEditRevSalesCheck,
            textEditAppDepositsCheck, textEditRevCloseDayCheck, textEditAppCloseDayCheck, textEditAppSalesCheck;
        private LabelControl labelControl16, labelControl15, lcRefunds, lcTicketRefunds, lcRefundsTotals, lcCreditNotes,
            labelControl20, labelControl21, labelControl11, labelControl9, labelControl10, labelControl7, labelControlReason,
            labelControl6, labelControl13, labelControl14, labelControl28, labelControl27, labelControlVAT4, labelControlVAT3,
            labelControlVAT2, labelControlVAT1, labelControl29, labelControl5, labelControl2, labelControl1,
            labelUserControlCaption, labelControl12, labelControl3, labelControl8, labelControl4;
        private PictureEdit pictureEdit7, pictureEdit8, pictureEdit5, pictureEdit2, pictureEdit1, pictureEdit6, pictureEdit3,
            pictureEdit4;
        private SimpleButton simpleButtonPrintZReport, simpleButtonSave, sbPrint, sbBack;
        private PanelControl panelControlCardPaymentTypes, panelControlManualCredit, panelControlManualDebit,
            panelControlCardUniCredit, panelControlCardSella;
        private CloseFiscalDayDataSet closeFiscalDayDataSet;
        private BindingSource fDCLoadCurrencyDivisionsBindingSource, fDCLoadCurrencyDivisionsBindingSourceBills;
        private DataSources.CloseFiscalDayDataSetTableAdapters.FDCLoadCurrencyDivisionsTableAdapter fDCLoadCurrencyDivisionsTableAdapter;
        private DataSources.CloseFiscalDayDataSetTableAdapters.FDCLoadFiscalDayTableAdapter fdcLoadFiscalDayTableAdapter1;

        /// <summary>The day's close, once made (or found when the day was already closed).</summary>
        Guid? fiscalDayCloseId;
        /// <summary>
        /// Made by the first Count call and then reused for every later count; it fills this
        /// control and replaces panelMain while shown.
        /// </summary>
        CurrencyDivisionUserControl countUserControl;
        /// <summary>
        /// Set by Count and read by countUserControl_OnConfirm. Together with countTarget, it tells
        /// the confirm handler how to total the count and which edit receives the result.
        /// </summary>
        string countPaymentTypeCode;
        TextEdit countTarget;
        /// <summary>
        /// Parallel arrays: index i holds the edit for fiscal department i + 1, both here and in
        /// the printer read.
        /// </summary>
        readonly TextEdit[] appDepartments, revDepartments;
        /// <summary>The fields showing the columns of FDCLoadFiscalDay.</summary>
        readonly (string Column, TextEdit Edit)[] appFields;
        /// <summary>The columns of FiscalDayCloses saved from the read or counted amounts.</summary>
        readonly (string Column, TextEdit Edit)[] revFields;
        /// <summary>The amounts compared, recorded and read or counted; first the cash, checks and tickets at the end of the day.</summary>
        readonly (TextEdit App, TextEdit Rev)[] comparedFields;

        /// <summary>Raised by Back, for the main window to leave the screen.</summary>
        public event EventHandler Back;

        public CloseFiscalDayUserControl()
        {
            // Must run first: the arrays below capture the edits created here and would otherwise
            // hold nulls.
            InitializeComponent();
            appDepartments = new[] { textEditAppD1Cash, textEditAppD2Cash, textEditAppD3Cash, textEditAppD4Cash };
            revDepartments = new[] { textEditRevD1, textEditRevD2, textEditRevD3, textEditRevD4 };
            // AppRefundsCash is shown in two edits, so both are filled from the same column.
            appFields = new[]
            {
                ("AppOpenDayCash", textEditAppOpenDayCash), ("AppSalesCash", textEditAppSalesCash), ("AppDepositsCash", textEditAppDepositsCash),
                ("AppExpensesCash", textEditAppExpensesCash), ("AppRefundsCash", teAppRefundsCash), ("AppRefundsCash", teAppRefundsCash2),
                ("AppCloseDayCash", textEditAppCloseDayCash), ("AppSalesCheck", textEditAppSalesCheck), ("AppDepositsCheck", textEditAppDepositsCheck),
                ("AppCloseDayCheck", textEditAppCloseDayCheck), ("AppSalesTicket", textEditAppSalesTicket), ("AppDepositsTicket", textEditAppDepositsTicket),
                ("AppRefundsTicket", teAppRefundsTicket), ("AppCloseDayTicket", textEditAppCloseDayTicket),
                ("AppSalesDebitCardSella", textEditAppDebitCardSella), ("AppSalesCreditCardSella", textEditAppCreditCardSella),
                ("AppSalesDebitCardUnicredit", textEditAppDebitCardUnicredit), ("AppSalesCreditCardUnicredit", textEditAppCreditCardUnicredit),
                ("AppSalesDebitCardManual", textEditAppDebitCardManual), ("AppSalesCreditCardManual", textEditAppCreditCardManual),
                ("AppRefundsTotal", teAppRefundsTotal), ("AppRedeemedVouchers", teRedeemedVouchers),
                ("AppFiscalDepartmentValue1", textEditAppD1Cash), ("AppFiscalDepartmentValue2", textEditAppD2Cash),
                ("AppFiscalDepartmentValue3", textEditAppD3Cash), ("AppFiscalDepartmentValue4", textEditAppD4Cash)
            };
            // Only these Rev edits are written to FiscalDayCloses. SaveFiscalDayClose stores
            // DBNull for an edit left empty or not a number.
            revFields = new[]
            {
                ("RevSalesCash", textEditRevSalesCash), ("RevCloseDayCash", textEditRevCloseDayCash), ("RevCloseDayCheck", textEditRevCloseDayCheck),
                ("RevCloseDayTicket", textEditRevCloseDayTicket), ("RevRefundsTotal", teRevRefundsTotal),
                ("RevFiscalDepartmentValue1", textEditRevD1), ("RevFiscalDepartmentValue2", textEditRevD2),
                ("RevFiscalDepartmentValue3", textEditRevD3), ("RevFiscalDepartmentValue4", textEditRevD4)
            };
            // Ten pairs: six named ones, then the four departments paired in order. The order
            // matters because Save checks only the first three, the closing cash, checks and
            // tickets.
            comparedFields = new[]
            {
                (textEditAppCloseDayCash, textEditRevCloseDayCash), (textEditAppCloseDayCheck, textEditRevCloseDayCheck),
                (textEditAppCloseDayTicket, textEditRevCloseDayTicket), (textEditAppSalesCash, textEditRevSalesCash),
                (teAppRefundsTotal, teRevRefundsTotal), (textEditAppSumDepartmentSales, textEditRevSumDepartmentSales)
            }.Concat(appDepartments.Zip(revDepartments, (app, rev) => (app, rev))).ToArray();
            // Replaces the designer captions with the localized resource texts.
            SetCaptions();
        }

        private void SetCaptions()
        {
            labelUserControlCaption.Text = Resources.CloseFiscalDayUserControl_labelUserControlCaption_Text;
            labelControl1.Text = Resources.CloseFiscalDayUserControl_labelControl1_Text;
            labelControl2.Text = Resources.CloseFiscalDayUserControl_labelControl2_Text;
            labelControl5.Text = Resources.CloseFiscalDayUserControl_labelControl5_Text;
            lcCreditNotes.Text = Resources.CloseFiscalDayUserControlCashRefunds;
            labelControl4.Text = Resources.CloseDay1;
            labelControl3.Text = Resources.CloseFiscalDayUserControl_labelControl3_Text;
            labelControl12.Text = Resources.CloseFiscalDayUserControl_labelControl12_Text;
            labelControl8.Text = Resources.CloseDay2;
            labelControl13.Text = Resources.CloseFiscalDayUserControl_labelControl13_Text;
            labelControl6.Text = Resources.CloseFiscalDayUserControl_labelControl6_Text;
            labelControl14.Text = Resources.CloseDay3;
            labelControl7.Text = Resources.CloseFiscalDayUserControl_labelControl7_Text;
            labelControl10.Text = Resources.CloseFiscalDayUserControl_labelControl10_Text;
            labelControl9.Text = Resources.CloseFiscalDayUserControl_labelControl9_Text;
            labelControl11.Text = Resources.CloseFiscalDayUserControl_labelControl11_Text;
            labelControl21.Text = Resources.CloseFiscalDayUserControl_labelControl21_Text;
            labelControl20.Text = Resources.CloseFiscalDayUserControl_labelControl20_Text;
            labelControl27.Text = Resources.CloseFiscalDayUserControl_labelControl27_Text;
            labelControl28.Text = Resources.CloseFiscalDayUserControl_labelControl28_Text;
            lcRefunds.Text = Resources.CloseFiscalDayUserControlRefunds;
            labelControl15.Text = Resources.CloseFiscalDayUserControl_labelControl15_Text;
            labelControl16.Text = Resources.CloseFiscalDayUserControl_labelControl16_Text;
            labelControlReason.Text = Resources.CloseFiscalDayUserControl_labelControlReason_Text;
            simpleButtonPrintZReport.Text = Resources.CloseFiscalDayUserControl_simpleButtonPrintZReport_Text;
            simpleButtonPrintZReport.ToolTip = Resources.CloseFiscalDayUserControl_simpleButtonPrintZReport_ToolTip;
            simpleButtonSave.Text = Resources.GeneralSave;
        }

        /// <summary>Shows today's figures of the till, the printer's totals when a printer is connected, and nothing counted yet.</summary>
        public override void LoadUserControl()
        {
            try
            {
                // Loads today's figures for this store and register. If no row comes back,
                // indexing the first row throws and the catch below reports it.
                fdcLoadFiscalDayTableAdapter1.Fill(closeFiscalDayDataSet.FDCLoadFiscalDay, PosApp.StoreId, PosApp.CashRegister, DateTime.Today);
                DataRow day = closeFiscalDayDataSet.FDCLoadFiscalDay[0];
                // DBNull becomes null here, which means the day is not yet closed.
                fiscalDayCloseId = day["FiscalDayCloseId"] as Guid?;
                foreach (var field in appFields)
                    field.Edit.EditValue = day[field.Column] is DBNull ? null : day[field.Column];
                LabelControl[] vatLabels = { labelControlVAT1, labelControlVAT2, labelControlVAT3, labelControlVAT4 };
                for (int i = 0; i < vatLabels.Length; i++)
                    vatLabels[i].Text = day["AppFiscalDepartmentVatRate" + (i + 1)] is decimal rate ? rate.ToString("0.##%") : "";
                // The Rev edits are cleared before the printer is read, so the printer's totals
                // are not wiped and no count from an earlier visit survives.
                foreach (TextEdit edit in revFields.Select(f => f.Edit).Concat(new[] { textEditRevCreditCardManual, textEditRevDebitCardManual }))
                    edit.EditValue = null;
                textEditReasonDifference.EditValue = null;
                // The opening cash was counted when the day opened.
                textEditRevOpenDayCash.EditValue = textEditAppOpenDayCash.EditValue;
                // Runs before ComputeTotals, so the department sums and red frames include the
                // printer's figures.
                ReadFiscalPrinterTotals();
                ComputeTotals();
                // The report needs a saved close, so printing stays off until one exists.
                sbPrint.Enabled = fiscalDayCloseId != null;
                simpleButtonPrintZReport.Enabled = PosApp.IsPrinterConnected;
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex, Resources.StoreDayClosesUserControlUnableToReadData);
            }
        }

        private void ReadFiscalPrinterTotals()
        {
            // Totals are read only when a printer is connected and it can supply them. Otherwise
            // the Rev edits stay empty for the cashier to fill.
            ITotalsProvider totals = PosApp.IsPrinterConnected ? PosApp.basicFiscalPrinter as ITotalsProvider : null;
            if (totals == null)
                return;
            try
            {
                // The reads are bracketed by BeginReadTotals and EndReadTotals. Departments are
                // numbered from 1, so revDepartments[0] takes department 1.
                totals.BeginReadTotals();
                textEditRevSalesCash.EditValue = totals.GetTotalCashAmountRegistered();
                teRevRefundsTotal.EditValue = totals.GetTotalCreditNotes();
                for (short department = 1; department <= revDepartments.Length; department++)
                    revDepartments[department - 1].EditValue = totals.GetTotalAmountForDepartment(department);
                totals.EndReadTotals();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex, Resources.StoreDayClosesUserControlCannotReadTotals);
            }
        }

        /// <summary>
        /// Parses an edit's value with the current culture. Null or empty gives "", which fails to
        /// parse, so the result is null rather than zero.
        /// </summary>
        private static decimal? Amount(TextEdit edit)
        {
            return decimal.TryParse(Convert.ToString(edit.EditValue), out decimal value) ? value : (decimal?)null;
        }

        /// <summary>An amount read or counted (none is no difference) that is not the one recorded.</summary>
        private static bool Differs(TextEdit app, TextEdit rev)
        {
            // Example: App 120.50 with Rev 120 differs. Rev empty never differs. App empty with
            // Rev 0 does not differ, because a missing App counts as 0.
            decimal? counted = Amount(rev);
            return counted != null && counted != (Amount(app) ?? 0);
        }

        private void ComputeTotals()
        {
            // The App sum counts a missing department as 0. The Rev sum stays empty while no
            // department is read or counted; otherwise missing ones count as 0, so Rev D1 = 10
            // with the rest empty gives 10.
            textEditAppSumDepartmentSales.EditValue = appDepartments.Sum(e => Amount(e) ?? 0);
            decimal?[] read = revDepartments.Select(Amount).ToArray();
            textEditRevSumDepartmentSales.EditValue = read.All(v => v == null) ? null : (object)read.Sum(v => v ?? 0);
            // Forces panelMain_Paint to run again, so the red frames follow the new values.
            panelMain.Invalidate();
        }

        private void textEditRevD1Cash_Validated(object sender, EventArgs e)
        {
            // Recomputes the sums and frames once an edited amount is accepted.
            ComputeTotals();
        }

        /// <summary>
        /// Draws a red frame one pixel outside each differing Rev edit.
        /// </summary>
        private void panelMain_Paint(object sender, PaintEventArgs e)
        {
            // As on the printed close, an amount that differs from the recorded one stands out.
            foreach (var field in comparedFields)
                if (Differs(field.App, field.Rev))
                    e.Graphics.DrawRectangle(Pens.Red, Rectangle.Inflate(field.Rev.Bounds, 1, 1));
        }

        private void textEditRevCloseDayCash_Click(object sender, EventArgs e)
        {
            // Each click opens the count for its own payment type and targets its own edit.
            Count("CASH", textEditRevCloseDayCash);
        }

        private void textEditRevCloseDayCheck_Click(object sender, EventArgs e)
        {
            Count("CHECK", textEditRevCloseDayCheck);
        }

        private void textEditRevCloseDayTicket_Click(object sender, EventArgs e)
        {
            Count("TICKET", textEditRevCloseDayTicket);
        }

        /// <summary>Shows the count of the payment type in place of the figures; its total goes to target.</summary>
        private void Count(string paymentTypeCode, TextEdit target)
        {
            try
            {
                // The count control is created and wired only once; later calls reuse it.
                if (countUserControl == null)
                {
                    countUserControl = new CurrencyDivisionUserControl { Dock = DockStyle.Fill, Visible = false };
                    countUserControl.OnConfirm += countUserControl_OnConfirm;
                    Controls.Add(countUserControl);
                }
                // Clears the previous count before loading the requested type's lines.
                countUserControl.ResetControls();
                countUserControl.LoadPaymentTypes(paymentTypeCode);
                // Stored for the confirm handler, which has no other way to know the type or
                // target.
                countPaymentTypeCode = paymentTypeCode;
                countTarget = target;
                panelMain.Visible = false;
                countUserControl.Visible = true;
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Writes the count into the edit chosen by Count, brings the figures back and recomputes.
        /// </summary>
        private void countUserControl_OnConfirm(object sender, CurrencyDivisionUserControl.OnConfirmEventArgs e)
        {
            // Cash is the coins and banknotes counted; checks and tickets the amount entered.
            countTarget.EditValue = countPaymentTypeCode == "CASH"
                ? e.currencyDivisionsTable.Where(r => !r.IsCountNull()).Sum(r => r.Count * r.Value)
                : e.TenderAmountsTable.Sum(r => r.Value);
            countUserControl.Visible = false;
            panelMain.Visible = true;
            ComputeTotals();
        }

        /// <summary>
        /// Checks run in this order: already closed, closing cash present, reason given for a
        /// difference, then the cashier confirms.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // A day already has a close when one was loaded or saved here, so it cannot be
                // saved twice.
                if (fiscalDayCloseId != null)
                {
                    Messages.ShowMessageExclamation(Resources.CloseFiscalDayMes11);
                    return;
                }
                // The cash counted at the end of the day stays in the till for the next day.
                if (Amount(textEditRevCloseDayCash) == null)
                {
                    Messages.ShowMessageExclamation(Resources.CloseFiscalDayMes2);
                    return;
                }
                // A reason is required only when the closing cash, checks or tickets differ. Other
                // differences are only framed in red.
                if (string.IsNullOrWhiteSpace(textEditReasonDifference.Text) && comparedFields.Take(3).Any(f => Differs(f.App, f.Rev)))
                {
                    Messages.ShowMessageExclamation(Resources.CloseFiscalDayMes21);
                    return;
                }
                if (Messages.ShowMessageQuestion(Resources.CloseFiscalDayMes1) != DialogResult.Yes)
                    return;
                // The id is kept only after the insert succeeds, so a failed save leaves the day
                // open for another try.
                Guid id = Guid.NewGuid();
                SaveFiscalDayClose(id);
                fiscalDayCloseId = id;
                sbPrint.Enabled = true;
                Messages.ShowMessageInfo(Resources.CloseFiscalDayMes3);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex, Resources.StoreDayClosesUserControlUnableToCloseFiscalDay);
            }
        }

        /// <summary>Writes the close: every recorded amount of the day, and those read or counted.</summary>
        private void SaveFiscalDayClose(Guid id)
        {
            // Builds column and value pairs from the fixed identifiers and reason. Every App
            // column is taken from the loaded row, not from the edits. The Rev amounts are parsed
            // from the edits.
            DataRow day = closeFiscalDayDataSet.FDCLoadFiscalDay[0];
            var values = new[]
            {
                ("FiscalDayCloseId", (object)id), ("StoreId", PosApp.StoreId), ("CashRegister", PosApp.CashRegister), ("FiscalDayCloseDate", DateTime.Now),
                ("ReasonDifference", string.IsNullOrWhiteSpace(textEditReasonDifference.Text) ? DBNull.Value : (object)textEditReasonDifference.Text.Trim())
            }
            .Concat(day.Table.Columns.Cast<DataColumn>().Where(c => c.ColumnName.StartsWith("App")).Select(c => (c.ColumnName, day[c])))
            .Concat(revFields.Select(f => (f.Column, (object)Amount(f.Edit) ?? DBNull.Value))).ToArray();
            // Column names become both the column list and the parameter names, so each pair needs
            // a column of the same name in FiscalDayCloses.
            SqlCommand command = new SqlCommand(string.Format("INSERT INTO FiscalDayCloses ({0}) VALUES ({1})",
                string.Join(", ", values.Select(v => v.Item1)), string.Join(", ", values.Select(v => "@" + v.Item1))),
                new SqlConnection(PosApp.LocalConnectionString));
            foreach (var value in values)
                command.Parameters.AddWithValue("@" + value.Item1, value.Item2);
            DatabaseOperations.SqlExecuteNonQuery(command);
        }

        private void sbPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The report is disposed when its preview returns.
                using (CloseFiscalDayReport report = new CloseFiscalDayReport())
                {
                    // Reached only when the button is enabled, which requires a saved or loaded
                    // close.
                    report.FillReportDataSource(fiscalDayCloseId);
                    report.ShowPreview();
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex, Resources.StoreDayClosesUserControlUnableToPrinDocument);
            }
        }

        private void simpleButtonPrintZReport_Click(object sender, EventArgs e)
        {
            try
            {
                PosApp.basicFiscalPrinter.PrintZReport();
                PosApp.ShowMessageOnDisplay(Resources.GeneralClosureDone);
                // Stays disabled after a successful Z report until LoadUserControl runs again with
                // a printer connected.
                simpleButtonPrintZReport.Enabled = false;
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex, Resources.StoreDayClosesUserControlUnableToCloseCashRegister);
            }
        }

        private void sbBack_Click(object sender, EventArgs e)
        {
            // Navigation is left to whoever handles Back.
            Back?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
