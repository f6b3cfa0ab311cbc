/*
 * Lists the till's open bank deposits of type CHOUT, and records or edits one through the amount
 * editor and payment-type lookup under the list. LoadUserControl fills both the lookup and the
 * list. Modify copies the focused row into the editors and remembers its id. Save then either
 * records a new deposit from the drawer to the bank or updates the remembered one. Each successful
 * save reloads the list and returns the editors to new-deposit mode.
 */
using System;
using System.Data;
using BbcCore;
using NorvoVik.DataSources;
using NorvoVik.DataSources.MoneyMovementsDataSetDataSetTableAdapters;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// The till's bank deposits that no day close has taken yet: lists them, records a new one (an
    /// amount of a payment type taken from the drawer to the bank) or, after Modify, changes the one
    /// chosen in the list.
    /// </summary>
    public partial class BankDepositsUserControl : BaseUserControl
    {
        private const string DepositType = "CHOUT";
        /// <summary>
        /// Null while a new deposit is being entered. It holds the row's MoneyMovementId from the
        /// time Modify is pressed until the next reload.
        /// </summary>
        private Guid? editedDepositId;

        public BankDepositsUserControl()
        {
            InitializeComponent();
            Caption = Resources.GeneralBankDeposits;
            colDepozitTime.Caption = Resources.BankDepositsUserControl_colDepozitTime_Caption;
            colPosPaymentTypeId.Caption = Resources.BankDepositsUserControl_colPosPaymentTypeId_Caption;
            colAmount.Caption = lcAmount.Text = Resources.GeneralAmount;
            lcPaymentType.Text = Resources.GeneralPaymentType;
            simpleButtonModify.Text = Resources.BankDepositsUserControl_simpleButtonModify_Text;
            sbSave.Text = Resources.GeneralSave;
        }

        public override void LoadUserControl()
        {
            try
            {
                MoneyMovementsDataSetDataSet.PosPaymentTypesDataTable paymentTypes = new MoneyMovementsDataSetDataSet.PosPaymentTypesDataTable();
                new PosPaymentTypesTableAdapter().Fill(paymentTypes);
                luePaymentType.Properties.DataSource = paymentTypes;
                LoadDeposits();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void LoadDeposits()
        {
            gcDeposits.DataSource = CashMovements.Load(DepositType);
            // Clearing the id here makes the next Save record a new deposit rather than update the
            // one just saved.
            editedDepositId = null;
            gcDeposit.Text = Resources.GeneralNewBankDeposit;
            teAmount.EditValue = null;
            luePaymentType.EditValue = null;
        }

        private void simpleButtonModify_Click(object sender, EventArgs e)
        {
            DataRow deposit = gvDeposits.GetFocusedDataRow();
            if (deposit == null)
                return;
            editedDepositId = (Guid)deposit["MoneyMovementId"];
            gcDeposit.Text = Resources.GeneralEditBankDeposit;
            teAmount.EditValue = deposit["Amount"];
            // A row with no payment type leaves the lookup empty, so Save refuses it until a type
            // is chosen.
            luePaymentType.EditValue = deposit.IsNull("PosPaymentTypeId") ? null : (object)Convert.ToInt32(deposit["PosPaymentTypeId"]);
        }

        private void sbSave_Click(object sender, EventArgs e)
        {
            try
            {
                decimal? amount = CashMovements.Amount(teAmount);
                // Text that does not parse, such as "abc", gives null and is refused. "0" and "-5"
                // parse but are refused as well.
                if (amount == null || amount <= 0)
                {
                    Messages.ShowMessageExclamation(Resources.BankDepositsMes1);
                    return;
                }
                if (luePaymentType.EditValue == null)
                {
                    Messages.ShowMessageExclamation(Resources.BankDepositsMes2);
                    return;
                }

                int paymentTypeId = Convert.ToInt32(luePaymentType.EditValue);
                if (editedDepositId == null)
                    CashMovements.Save(DepositType, PosApp.AccountTypes.DRAWER.ToString(), "BANK", amount.Value, null, paymentTypeId, null);
                else
                    CashMovements.Update(editedDepositId.Value, amount.Value, paymentTypeId);
                // Reached only when the save succeeded. If it throws, the editors and the edited
                // id stay as they were, so the user can try again.
                LoadDeposits();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }
    }
}
