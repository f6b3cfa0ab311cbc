/*
 * Records a manual money movement entered by the operator: movement type, payment type, amount,
 * notes and, for types that require it, document type, number and date. SetParameters must run
 * before use, since it fills both lookup tables in the shared dataset and clears the inputs.
 * Choosing a movement type sets the default payment type, whether it can be changed, and whether
 * the document panel shows. OK validates the inputs, writes them onto the selected movement type
 * row, passes that row to the main POS form to generate and print the movement, then confirms.
 */
using System;
using System.Windows.Forms;
using BbcCore;
using NorvoVik.DataSources;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    public partial class MoneyMovementsUserControl : BaseUserControl
    {
        /// <summary>
        /// Looked up again on each access by casting the lookup's value to int and finding it by
        /// MoneyMovementTypeId in the loaded table, so it is null when nothing is selected. Edits
        /// to it change the row inside the dataset.
        /// </summary>
        private MoneyMovementsDataSetDataSet.POSMoneyMovementsGetMovementTypesRow currentMovementTypeRow => glueMovementType.EditValue == null ? null : moneyMovementsDataSetDataSet.POSMoneyMovementsGetMovementTypes.FindByMoneyMovementTypeId((int)glueMovementType.EditValue);

        public MoneyMovementsUserControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it overwrites the designer captions with
            // resource strings.
            SetCaptions();
        }

        private void SetCaptions()
        {
            lcMovementType.Text = Resources.GeneralMovementType;
            lcPaymentTypes.Text = Resources.GeneralPaymentType;
            lcAmount.Text = Resources.GeneralAmount;
            lcNotes.Text = Resources.GeneralNotes;
            lbDate.Text = Resources.GeneralDate;
            lbDocType.Text = Resources.GeneralDocumentType;
            lcNumber.Text = Resources.GeneralNo;
            // Only the visible descriptions change; the item values stay "SC" and "FT", and
            // SaveData writes those values into the notes.
            rgType.Properties.Items[0].Description = Resources.GeneralReceipt;
            rgType.Properties.Items[1].Description = Resources.GeneralInvoice;
        }

        public void SetParameters()
        {
            try
            {
                // Movement types are loaded for PosApp.StoreId only. Any exception is passed to
                // ErrorHandling, and the inputs are then not cleared.
                LoadMoneyMovementTypes();
                posPaymentTypesTableAdapter.Fill(moneyMovementsDataSetDataSet.PosPaymentTypes);
                ClearForm();
                
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void ClearForm()
        {
            // Setting this to null raises EditValueChanged, which returns early on a null row, so
            // the document panel is hidden explicitly at the end.
            glueMovementType.EditValue = null;
            luePaymentTypes.EditValue = null;
            teAmount.Text = null;
            meNotes.Text = null;
            rgType.EditValue = null;
            teNumber.Text = null;
            deDate.Text = null;
            panelControlDocumentType.Hide();
        }
        
        private void LoadMoneyMovementTypes()
        {
            pOSMoneyMovementsGetMovementTypesTableAdapter.Fill(moneyMovementsDataSetDataSet.POSMoneyMovementsGetMovementTypes, PosApp.StoreId);
        }


        private void sbOk_Click(object sender, EventArgs e)
        {
            // Blocks a second click while an operation runs. The flag is set inside the try, so
            // the finally resets it whether validation fails, saving throws or saving succeeds.
            if (PosApp.OperationPending)
                return;

            try
            {
                PosApp.OperationPending = true;

                if (!ValidateMandatoryFields())
                    return;

                SaveData();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
            finally
            {
                PosApp.OperationPending = false;
            }
        }

        private void SaveData()
        {
            pOSMoneyMovementsGetMovementTypesBindingSource.EndEdit();

            // Amount, payment type and notes are written onto the movement type row itself, which
            // then serves as the movement record.
            currentMovementTypeRow.Amount = Convert.ToDecimal(teAmount.EditValue);
            currentMovementTypeRow.PosPaymentTypeId = Convert.ToInt32(luePaymentTypes.EditValue);
            currentMovementTypeRow.Notes = meNotes.Text;
            // For document-mandatory types the notes are rebuilt, for example type FT, number " 12
            // " and notes "x" give "FT 12/" plus the date as yyyy-MM-dd, then two spaces and "x".
            if (!currentMovementTypeRow.IsIsDocumentMandatoryNull() && currentMovementTypeRow.IsDocumentMandatory)
                currentMovementTypeRow.Notes = rgType.EditValue?.ToString() + " " + teNumber.Text.Trim() + "/" + deDate.DateTime.ToString("yyyy-MM-dd") + "  " + meNotes.Text.Trim();

            PosApp.MainPosForm.GenerateManualMoneyMovement(currentMovementTypeRow, (int)glueMovementType.EditValue);

            // With a count of zero or less nothing is printed, but the success message still
            // appears. The printed text uses the lookups' display texts and the rebuilt notes.
            var printCount = PosApp.ManualMoneyMovementsPrintCount;
            for (var i = 0; i < printCount; i++)
            {
                PosApp.MainPosForm.PrintManualMoneyMovement(Resources.MoneyMovementsMoneyMovement, glueMovementType.Text, luePaymentTypes.Text,
                                                            currentMovementTypeRow.Amount, currentMovementTypeRow.Notes);
            }

            Messages.ShowMessageInfo(Resources.GeneralSaveSuccess);
        }

        private bool ValidateMandatoryFields()
        {
            if (currentMovementTypeRow == null)
            {
                Messages.ShowMessageExclamation(Resources.MoneyMovementUserControlMovementType);
                return false;
            }

            if (luePaymentTypes.EditValue == null)
            {
                Messages.ShowMessageExclamation(Resources.MoneyMovementsUserControlPaymentType);
                return false;
            }
            // Rejects a missing, zero or blank amount; negative amounts pass this check.
            if (teAmount.EditValue == null || Convert.ToDecimal(teAmount.EditValue) == 0 || teAmount.Text == string.Empty)
            {
                Messages.ShowMessageExclamation(Resources.MoneyMovementsUserControlSetAmount);
                return false;
            }
            if (!currentMovementTypeRow.IsIsDocumentMandatoryNull() && currentMovementTypeRow.IsDocumentMandatory)
            {
                if (rgType.EditValue == null)
                {
                    Messages.ShowMessageExclamation(Resources.MoneyMovementsUserControlSetType);
                    return false;
                }
                if (string.IsNullOrEmpty(teNumber.Text))
                {
                    Messages.ShowMessageExclamation(Resources.MoneyMovementsUserControlSetNumber);
                    return false;
                }
                // DateTime.Compare above zero means the chosen date is later than the current
                // moment, so future dates are refused.
                if (deDate.EditValue == null || DateTime.Compare(deDate.DateTime, DateTime.Now) > 0)
                {
                    Messages.ShowMessageExclamation(Resources.MoneyMovementsUserControlSetDate);
                    return false;
                }
            }
            return true;
        }

        private void glueMovementType_EditValueChanged(object sender, EventArgs e)
        {
            if (currentMovementTypeRow == null)
                return;

            // Re-enabled first so a lock from a previously chosen type does not carry over when
            // the new row has no AllowChangePaymentType value.
            luePaymentTypes.Enabled = true;
            if (!currentMovementTypeRow.IsPaymentNull())
                luePaymentTypes.EditValue = currentMovementTypeRow.PosPaymentTypeId;

            if (!currentMovementTypeRow.IsAllowChangePaymentTypeNull())
                luePaymentTypes.Enabled = currentMovementTypeRow.AllowChangePaymentType;

            if (!currentMovementTypeRow.IsIsDocumentMandatoryNull() && currentMovementTypeRow.IsDocumentMandatory)
            {
                panelControlDocumentType.Show();
            }
            else
            {
                panelControlDocumentType.Hide();
            }
        }
    }
}
