/*
 * Shows the VAT rates loaded for the current store in a read-only grid and passes the user's
 * choice on to subscribers. SetParameters must be called to fill the table. The designer binds the
 * grid to a binding source over the dataset's POSLoadVats table, so the row selected in the grid
 * is the binding source's Current item. Clicking OK raises VatSelected with that row's id, rate
 * and fiscal printer department, or shows a warning when no row is selected.
 */
using BbcCore;
using System;
using NorvoVik.Logic;
using System.Data;

namespace NorvoVik.UserControls
{
    public partial class ChangeVatUserControl : BaseUserControl
    {
        #region Variabili

        public event OnVatSelectedEventHandler VatSelected;

        /// <summary>
        /// Maps the binding source's current item back to the typed row; yields null when the table
        /// is empty and nothing is current.
        /// </summary>
        private DataSources.ChangeVatDataSet.POSLoadVatsRow currentVatRow
        {
            get
            {
                if (pOSLoadVatsBindingSource.Current == null)
                    return null;

                return ((DataRowView)pOSLoadVatsBindingSource.Current).Row as DataSources.ChangeVatDataSet.POSLoadVatsRow;
            }
        }

        #endregion

        public ChangeVatUserControl()
        {
            InitializeComponent();
        }

        #region Metodi

        public void SetParameters()
        {
            try
            {
                // Load errors go to the shared handler instead of reaching the caller.
                LoadVats();
            }
            catch (System.Exception error)
            {
                ErrorHandling.HandleException(error);
            }
        }

        private void LoadVats()
        {
            // The adapter has ClearBeforeFill set, so a repeated call replaces the rows instead of
            // appending them.
            pOSLoadVatsTableAdapter.Fill(changeVatDataSet.POSLoadVats, PosApp.StoreId);
        }

        #endregion

        #region Pulsanti

        private void sbOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With no subscriber the click does nothing, not even the warning.
                if (VatSelected == null)
                    return;

                if (VatSelected != null)
                {
                    if (currentVatRow != null)
                        VatSelected(this, new OnVatSelectedEventArgs(currentVatRow.VatId, currentVatRow.Rate, currentVatRow.FiscalPrinterDepartment));
                    else
                    {
                        Messages.ShowMessageExclamation("Selezionare un IVA!");
                        return;
                    }
                }
            }
            catch (System.Exception error)
            {
                ErrorHandling.HandleException(error);
            }
        }

        #endregion

        #region Classi

        public delegate void OnVatSelectedEventHandler(object sender, OnVatSelectedEventArgs e);
        /// <summary>
        /// Holds the chosen row's values, which are set once in the constructor.
        /// </summary>
        public class OnVatSelectedEventArgs : System.EventArgs
        {
            public int VatId;
            public decimal VatRate;
            public short FiscalPrinterDepartment;

            public OnVatSelectedEventArgs(int vatId, decimal vatRate, short fiscalPrinterDepartment)
            {
                this.VatId = vatId;
                this.VatRate = vatRate;
                this.FiscalPrinterDepartment = fiscalPrinterDepartment;
            }
        }


        #endregion
    }
}
