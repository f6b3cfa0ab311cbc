/*
 * Shows a dialog that hosts the row-discount user control and, on closing, gathers the manual
 * discount rows still present. SetParameters binds the shared MainPosDataSet to the control, and
 * OnFormClosing then fills remainingManualDiscounts from the control's remaining rows, keeping one
 * non-deleted row per RowId and DiscountCauseId pair.
 */
using NorvoVik.DataSources;
using NorvoVik.UserControls;
using System;
using System.Collections.Generic;
using NorvoVik.Properties;
using DevExpress.XtraEditors;
using System.Linq;
using System.Windows.Forms;

namespace NorvoVik
{
    public partial class MainPosRowDiscountsForm : XtraForm
    {
        private MainPosDataSet mainPosDataSet;
        public List<MainPosDataSet.TicketRowManualDiscountsRow> remainingManualDiscounts;

        public MainPosRowDiscountsForm()
        {
            InitializeComponent();
            SetCaptions();
            remainingManualDiscounts = new List<MainPosDataSet.TicketRowManualDiscountsRow>();
        }

        private void SetCaptions()
        {
            Text = string.Format(Resources.GeneralDiscount);
        }

        public void SetParameters(MainPosDataSet mainPosDataSet)
        {
            this.mainPosDataSet = mainPosDataSet;
            mainPosRowDiscountsUserControl1.SetDataSource(mainPosDataSet);
        }

        private void MainPosRowDiscountsForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Whatever way the form is closed, the caller sees OK.
            DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            var remainingRows = mainPosRowDiscountsUserControl1.GetRemainingRows();
            // Rebuilt on each close, so entries from an earlier close are dropped.
            remainingManualDiscounts = new List<MainPosDataSet.TicketRowManualDiscountsRow>();
            foreach (var remainingDiscount in remainingRows)
            {
                if (remainingDiscount.RowState == System.Data.DataRowState.Deleted)
                    continue;
                // Duplicates collapse to the first non-deleted match: two rows with RowId 5 and
                // cause 2 both resolve to the earlier one, and Contains keeps it from being added
                // twice.
                var discountUpdated = remainingRows.FirstOrDefault(r => r.RowState != System.Data.DataRowState.Deleted &&
                                                                        r.RowId == remainingDiscount.RowId &&
                                                                        r.DiscountCauseId == remainingDiscount.DiscountCauseId);
                if (discountUpdated != null && !remainingManualDiscounts.Contains(discountUpdated))
                    remainingManualDiscounts.Add(discountUpdated);
            }
        }
    }
}
