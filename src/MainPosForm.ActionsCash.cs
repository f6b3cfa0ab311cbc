/*
 * Runs the till menu's cash actions. DispatchCashAction opens the operator closure screen, the
 * day-close window, the journal print or the cash drawer, and returns false for any other action.
 * The closure screen is built on first use, and its confirm event leads to
 * currencyDivisionsUserControl_OnConfirm. That handler totals the counted cash and writes one row
 * per non-zero payment type in a single remote-database transaction under one closure id. It then
 * records a log out session on the local database and returns to the first screen.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BbcCore;
using NorvoVik.FiscalPrinters;
using NorvoVik.Properties;
using NorvoVik.UserControls;

namespace NorvoVik
{
    public partial class MainPosForm
    {
        /// <summary>The menu actions of cash movements, operator closure, day close, journal and cash drawer; false for any other.</summary>
        private bool DispatchCashAction(ButtonActions action)
        {
            switch (action)
            {
                case ButtonActions.OperatorClosure:
                    CurrencyDivisionUserControl.ResetControls();
                    CurrencyDivisionUserControl.LoadPaymentTypes(null);
                    ShowUserControl(CurrencyDivisionUserControl);
                    // The keypad types into the count editor opened (its display and accept/cancel are not used).
                    panelControlKeyboard.Visible = true;
                    // Only the keypad panel is shown; the keyboard's display and its accept/cancel
                    // buttons stay hidden.
                    ShowKeyboardDisplay = false;
                    ShowAcceptCancelUserControl = false;
                    return true;
                case ButtonActions.ActionCloseDay:
                    // The store day close, with the Z report, in its own window.
                    using (StoreDayClosesForm dayClose = new StoreDayClosesForm(null))
                        dayClose.ShowDialog(this);
                    // Whether the day-close dialog is completed or cancelled, the first screen
                    // comes back.
                    ShowFirstUserControl();
                    return true;
                case ButtonActions.ActionPrintJournal:
                    BasicFiscalPrinter printer = PosApp.basicFiscalPrinter;
                    // With no printer object, the cashier gets the printer message rather than a
                    // null dereference.
                    if (printer == null)
                        Messages.ShowMessageExclamation(Resources.FiscalPrinterMes1);
                    else
                        printer.PrintJournalOfSales();
                    return true;
                case ButtonActions.ActionOpenCashDrawer:
                    // OpenCashDrawer reports failure by returning false, which shows the same
                    // message as a missing printer.
                    if (!PosApp.OpenCashDrawer())
                        Messages.ShowMessageExclamation(Resources.FiscalPrinterMes1);
                    return true;
                default:
                    // False tells the caller that the action is not one of these cash actions.
                    return false;
            }
        }

        UserControls.CurrencyDivisionUserControl CurrencyDivisionUserControl
        {
            get
            {
                // The control is built lazily on first access, so its OnConfirm handler is
                // attached once, however often the screen is opened.
                if (currencyDivisionsUserControl == null)
                {
                    currencyDivisionsUserControl = new UserControls.CurrencyDivisionUserControl { Caption = Resources.GeneralOperatorClosure };
                    currencyDivisionsUserControl.OnConfirm += currencyDivisionsUserControl_OnConfirm;
                }
                return currencyDivisionsUserControl;
            }
        }

        /// <summary>
        /// The operator closure: what the operator counted is saved, the cash from its coins and
        /// banknotes, each other payment type from the amount entered; the operator's day is then
        /// closed with a log out session.
        /// </summary>
        private void currencyDivisionsUserControl_OnConfirm(object sender, CurrencyDivisionUserControl.OnConfirmEventArgs e)
        {
            // Coin and banknote rows with no count are skipped, and the rest add count times face
            // value; for example, 3 of 20 and 5 of 0.50 give 62.50.
            decimal cash = e.currencyDivisionsTable.Where(r => !r.IsCountNull()).Sum(r => r.Count * r.Value);
            // The payment type with code CASH takes the counted cash total and ignores any amount
            // typed for it. Other types take their entered value, or 0 when it is null, and types
            // at 0 are dropped.
            var counted = e.TenderAmountsTable.Select(r => (r.PosPaymentTypeId, Amount: r.Code == "CASH" ? cash : r.IsNull("Value") ? 0 : r.Value))
                .Where(c => c.Amount != 0).ToList();
            // A closure in which every amount is zero is refused before anything is written.
            if (counted.Count == 0)
            {
                Messages.ShowMessageExclamation(Resources.MoneyMovementsUserControlSetAmount);
                return;
            }
            // One id groups all the rows written for this closure.
            Guid operatorClosureId = Guid.NewGuid();
            using (SqlConnection connection = new SqlConnection(PosApp.RemoteConnectionString))
            {
                connection.Open();
                // All rows are written in one transaction. If any procedure call throws, Commit is
                // never reached and the exception leaves this handler, so no partial closure is
                // committed.
                SqlTransaction transaction = connection.BeginTransaction();
                foreach (var payment in counted)
                {
                    SqlCommand command = new SqlCommand("POSOperatorClosureSave", connection, transaction) { CommandType = CommandType.StoredProcedure };
                    command.Parameters.AddWithValue("@OperatorClosureId", operatorClosureId);
                    command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                    command.Parameters.AddWithValue("@CashRegister", PosApp.CashRegister);
                    command.Parameters.AddWithValue("@UserId", PosApp.User.UserId);
                    command.Parameters.AddWithValue("@PosPaymentTypeId", payment.PosPaymentTypeId);
                    command.Parameters.AddWithValue("@Amount", payment.Amount);
                    command.ExecuteNonQuery();
                }
                transaction.Commit();
            }
            // The operator's log out session is recorded only after the commit, on the local
            // database and over a connection separate from the one above.
            PosApp.CreateSession(new SqlConnection(PosApp.LocalConnectionString), PosApp.OperationId.LogOut, PosApp.Modules.POS, 'C', null);
            Messages.ShowMessageInfo(Resources.GeneralClosureDone);
            ShowFirstUserControl();
        }
    }
}
