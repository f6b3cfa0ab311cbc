/*
 * Lists the expense cash movements and records new ones. LoadUserControl fills the grid through
 * LoadExpenses. A save with a positive amount writes one movement and then calls the same
 * LoadExpenses, which also empties both editors. Errors from loading or saving go to ErrorHandling
 * instead of leaving the control.
 */
using System;
using BbcCore;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// The store's expenses paid in cash from the till that no day close has taken yet: lists
    /// them and records a new one (its amount and what it was for).
    /// </summary>
    public partial class StoreExpensesUserControl : BaseUserControl
    {
        /// <summary>
        /// The same code is used to load and to save, so the grid shows exactly the movements this
        /// control writes.
        /// </summary>
        private const string ExpenseType = "EXP";

        public StoreExpensesUserControl()
        {
            InitializeComponent();
            Caption = Resources.GeneralStoreExpenses;
            colCreateTime.Caption = Resources.GeneralTime;
            colAmount.Caption = lcAmount.Text = Resources.GeneralAmount;
            colNotes.Caption = lcNotes.Text = Resources.GeneralNotes;
            sbSave.Text = Resources.GeneralSave;
        }

        public override void LoadUserControl()
        {
            try
            {
                LoadExpenses();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void LoadExpenses()
        {
            gcExpenses.DataSource = CashMovements.Load(ExpenseType);
            // Runs after every successful save as well as on first load, so the next expense
            // starts from blank editors.
            teAmount.EditValue = null;
            teNotes.Text = null;
        }

        private void sbSave_Click(object sender, EventArgs e)
        {
            try
            {
                // A null result is treated like a zero. For example, an empty editor, 0 or -5 all
                // show the message and save nothing.
                decimal? amount = CashMovements.Amount(teAmount);
                if (amount == null || amount <= 0)
                {
                    Messages.ShowMessageExclamation(Resources.MoneyMovementsUserControlSetAmount);
                    return;
                }

                // Saved against the drawer account with the "CASH" code. The reload comes only
                // after Save returns, so if Save throws, the editors keep what was typed for
                // another try.
                CashMovements.Save(ExpenseType, PosApp.AccountTypes.DRAWER.ToString(), null, amount.Value, "CASH", null, teNotes.Text);
                LoadExpenses();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }
    }
}
