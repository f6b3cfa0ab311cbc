using System;
using BbcCore;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// Asks for the till's opening float when the main window starts (its keypad types into the
    /// amount) and records it as a cash movement from the safe to the drawer. An amount other than
    /// the one offered needs a reason, kept in the movement's notes.
    /// </summary>
    public partial class OpenDayCashUserControl : BaseUserControl
    {
        private decimal defaultValue;

        /// <summary>Raised once the float is recorded, for the main window to go on to the sale.</summary>
        public event EventHandler OpenDayCashSaved;

        public OpenDayCashUserControl()
        {
            InitializeComponent();
            Caption = Resources.GeneralCashFund;
            lcAmount.Text = Resources.OpenDayCashUserControlMess1;
            lcReason.Text = Resources.OpenDayCashUserControlCashFundReasonForDifferenceMessage;
            sbOk.Text = Resources.GeneralOk;
        }

        public void SetParameters(decimal defaultValue)
        {
            this.defaultValue = defaultValue;
            // With a closure per operator the float is the cashier's own.
            lcTitle.Text = PosApp.ClosureMode == PosApp.ClosureModes.Operator
                ? Resources.OpenDayCashUserControlCashFundForUser + ": " + PosApp.User.UserName
                : Resources.OpenDayCashUserControlCashFund;
            teAmount.EditValue = defaultValue;
            teReason.Text = null;
            PosApp.NumericKeyboard?.SetParameters(new KeyboardInputParams { Message = Resources.OpenDayCashUserControlMess1, InitialValue = defaultValue }, teAmount);
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            try
            {
                decimal? amount = CashMovements.Amount(teAmount);
                if (amount == null || amount < 0)
                {
                    Messages.ShowMessageExclamation(Resources.OpenDayCashUserControlMess1);
                    return;
                }
                if (amount != defaultValue && string.IsNullOrWhiteSpace(teReason.Text))
                {
                    Messages.ShowMessageExclamation(Resources.OpenDayCashUserControlCashFundReasonForDifferenceMessage);
                    return;
                }

                CashMovements.Save(PosApp.MoneyMovementTypes.OPENDAYCASH.ToString(), PosApp.AccountTypes.SAFE.ToString(),
                    PosApp.AccountTypes.DRAWER.ToString(), amount.Value, "CASH", null, teReason.Text);
                OpenDayCashSaved?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }
    }
}
