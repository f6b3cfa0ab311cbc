/*
 * Lets the operator count cash by denomination against payment types fetched for the store. The
 * payment-type grid is filled by LoadPaymentTypes. The coin and banknote grids both show the one
 * CurrencyDivisions table, split by value filters set on Load. Selecting a payment row whose Code
 * is CASH enables the count grids. Opening a count editor seeds the numeric keyboard with the
 * cell's value, and closing it writes the sum of Count × Value into the selected payment row. OK
 * raises OnConfirm with both tables.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using NorvoVik.UserControls;
using DevExpress.XtraGrid;
using BbcCore;
using NorvoVik.DataSources;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using static NorvoVik.DataSources.CurrencyDivisionsDataSet;
using static NorvoVik.UserControls.CurrencyDivisionUserControl;

namespace NorvoVik.UserControls
{
    public partial class CurrencyDivisionUserControl : BaseUserControl
    {
        #region Fields



        /// <summary>
        /// One parameter object is shared by the coin and banknote editors, and each ShownEditor
        /// overwrites InitialValue before handing it to the numeric keyboard.
        /// </summary>
        KeyboardInputParams inputParams = new KeyboardInputParams() { Message = null, EditMask = "N0", InitialValue = 0, MinValue = 0, MaxPercentualValue = 999999, MaxValoricValue = null };

        /// <summary>
        /// Set while the OnConfirm handlers run, so a click that arrives during them returns at
        /// once. The finally block clears it even when a handler throws.
        /// </summary>
        bool operationPending = false;

        #endregion

        #region Events

        /// <summary>
        /// Carries the control's own data set tables, passed by reference, so handlers read the
        /// counts and payment totals as they stand when OK is pressed.
        /// </summary>
        public class OnConfirmEventArgs : EventArgs
        {
            public CurrencyDivisionsDataTable currencyDivisionsTable;
            public CurrencyDivisionsDataSet.POSOperatorClosureGetPaymentTypesDataTable TenderAmountsTable;

            public OnConfirmEventArgs(CurrencyDivisionsDataSet.POSOperatorClosureGetPaymentTypesDataTable tenderAmountsTable, CurrencyDivisionsDataSet.CurrencyDivisionsDataTable currencyDivisionsTable)
            {
                TenderAmountsTable = tenderAmountsTable;
                this.currencyDivisionsTable = currencyDivisionsTable;
            }
        }

        public delegate void OnConfirmEventHandler(object sender, OnConfirmEventArgs e);

        public event OnConfirmEventHandler OnConfirm;

        #endregion

        /// <summary>
        /// Null when the binding source has no current item. Otherwise it is the typed payment-type
        /// row behind the selected grid row.
        /// </summary>
        CurrencyDivisionsDataSet.POSOperatorClosureGetPaymentTypesRow currentPaymentRow { get { if (pOSOperatorClosureGetPaymentTypesBindingSource.Current == null) return null; else return (pOSOperatorClosureGetPaymentTypesBindingSource.Current as DataRowView).Row as CurrencyDivisionsDataSet.POSOperatorClosureGetPaymentTypesRow; } }


        #region Constructors

        public CurrencyDivisionUserControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Form Events

        private void CurrencyDivisionUserControl_Load(object sender, EventArgs e)
        {
            try
            {
                // Divisions are fetched only on the first load; ResetControls refills them later.
                if (currencyDivisionsDataSet.CurrencyDivisions.Rows.Count == 0)
                {
                    LoadCurrencyDivisions();
                }

                // Both grids show one table, so these filters split it: values from 0.01 to 2 are
                // coins and from 5 to 500 are banknotes. A row outside both ranges appears in
                // neither grid.
                currencyDivisionsBindingSourceCoins.Filter = "Value >= 0.01 and Value <= 2";
                currencyDivisionsBindingSourceBanknotes.Filter = "Value >= 5 and Value <= 500";
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        public void LoadPaymentTypes(string paymentTypeCode)
        {
            // Setting this replaces earlier payment rows instead of appending to them, so calling
            // this again for another code leaves only that code's rows.
            pOSOperatorClosureGetPaymentTypesTableAdapter.ClearBeforeFill = true;
            pOSOperatorClosureGetPaymentTypesTableAdapter.Fill(currencyDivisionsDataSet.POSOperatorClosureGetPaymentTypes, PosApp.StoreId, paymentTypeCode);
        }


        #endregion

        #region Private Methods

        private void LoadCurrencyDivisions()
        {
            currencyDivisionsTableAdapter.Fill(currencyDivisionsDataSet.CurrencyDivisions, PosApp.StoreId);
        }

        public void ResetControls()
        {
            // The adapter clears before filling, so any counts the operator has entered are
            // replaced by the stored rows.
            LoadCurrencyDivisions();
        }

        #endregion

        #region Control Events

        private void sbOk_Click(object sender, EventArgs e)
        {
            if (operationPending)
                return;

            try
            {
                operationPending = true;

                if (OnConfirm != null)
                    OnConfirm(this, new OnConfirmEventArgs(currencyDivisionsDataSet.POSOperatorClosureGetPaymentTypes, currencyDivisionsDataSet.CurrencyDivisions));
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
            finally
            {
                operationPending = false;
            }
        }

        private void gvCoins_ShownEditor(object sender, EventArgs e)
        {
            try
            {
                // A DBNull cell is passed to the keyboard as 0; any other value is converted to
                // int.
                int referenceCurrentValue = (sender as DevExpress.XtraGrid.Views.Grid.GridView).EditingValue == DBNull.Value ? 0 : Convert.ToInt32((sender as DevExpress.XtraGrid.Views.Grid.GridView).EditingValue);
                inputParams.InitialValue = referenceCurrentValue;
                PosApp.NumericKeyboard.SetParameters(inputParams, gvCoins.ActiveEditor as DevExpress.XtraEditors.TextEdit);
                
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);

            }
        }
        private void gvCoins_HiddenEditor(object sender, EventArgs e)
        {
            try
            {
                // Totals are recomputed only while the selected payment type is CASH.
                if (currentPaymentRow.Code == "CASH")
                    CalculateCurrencyDivisionTotals();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);

            }
        }

        /// <summary>
        /// Iterates the whole table, not the filtered views, so coins and banknotes are summed
        /// together and rows with a null Count are skipped. For example, 3 × 0.50 plus 2 × 20 gives
        /// 41.50, which replaces the selected payment row's Value.
        /// </summary>
        void CalculateCurrencyDivisionTotals()
        {
            decimal total ;
            total = 0; 
            foreach (CurrencyDivisionsDataSet.CurrencyDivisionsRow row in currencyDivisionsDataSet.CurrencyDivisions)
            {
                if (!row.IsCountNull())
                    total += (decimal)row.Count * row.Value;
            }
            currentPaymentRow.Value = total;
            
        }

        private void gvBanknotes_ShownEditor(object sender, EventArgs e)
        {
            try
            {
                int referenceCurrentValue = (sender as DevExpress.XtraGrid.Views.Grid.GridView).EditingValue == DBNull.Value ? 0 : Convert.ToInt32((sender as DevExpress.XtraGrid.Views.Grid.GridView).EditingValue);
                inputParams.InitialValue = referenceCurrentValue;
                PosApp.NumericKeyboard.SetParameters(inputParams, gvBanknotes.ActiveEditor as DevExpress.XtraEditors.TextEdit);

            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);

            }
        }
        private void gvBanknotes_HiddenEditor(object sender, EventArgs e)
        {
            try
            {
                // A banknote edit recomputes the full total, coins included.
                CalculateCurrencyDivisionTotals();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);

            }
        }

        private void gvShowEditor_ShownEditor(object sender, EventArgs e)
        {
        }

        #endregion

        private void pOSOperatorClosureGetPaymentTypesBindingSource_CurrentChanged(object sender, EventArgs e)
        {

            // Both count grids are enabled only for the CASH payment type; any other row, or no
            // row, disables them.
            if (currentPaymentRow != null && currentPaymentRow.Code == "CASH")
            {
                gcCoins.Enabled = true;
                gcBanknotes.Enabled = true;
            }
            else
            {
                gcCoins.Enabled = false;
                gcBanknotes.Enabled = false;
            }
        }
    }

}
