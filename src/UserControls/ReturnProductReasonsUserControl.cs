/*
 * Shows return-product reasons as tiles. The constructor loads the reasons for the current store
 * and UI language. SetParameters rebuilds the tiles, skipping type "C", and keeps the ticket rows
 * being returned. Clicking a tile writes that reason's id and name into every kept row. It then
 * raises ReturnProductReasonSelected with the stored event args when a handler exists and
 * hasReceipt is set. Otherwise it asks the main form to show its first user control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using BbcCore;
using DevExpress.XtraEditors;
using NorvoVik.DataSources;
using NorvoVik.DataSources.MainPosDataSetTableAdapters;

namespace NorvoVik.UserControls
{
    public partial class ReturnProductReasonsUserControl : BaseUserControl
    {
        private List<MainPosDataSet.TicketRowsRow> selectedProductRows;
        
        public ReturnProductReasonsUserControl()
        {
            InitializeComponent();
            Caption = Properties.Resources.ReturnProductReasonsMessage1;
            try
            {
                // The language filter is the current thread culture's two-letter code in upper
                // case, e.g. "en" becomes "EN".
                this.returnProductReasonsTableAdapter.Fill(posDataSet.ReturnProductReasons, PosApp.StoreId, System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName.ToUpper());
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        public void SetParameters(List<MainPosDataSet.TicketRowsRow> selectedProductRows, bool showChangeProductReason, bool hasReceipt)
        {
            this.hasReceipt = hasReceipt;
            // This overload drops any earlier args. The other overload sets them again after
            // calling this one.
            returnProductSelectedEventArgs = null;
            this.selectedProductRows = selectedProductRows;

            // Clearing first stops repeated calls from adding duplicate tiles. Each new tile gets
            // its own click handler.
            tileGroupButtons.Items.Clear();
            
            foreach (MainPosDataSet.ReturnProductReasonsRow row in posDataSet.ReturnProductReasons.Rows)
            {
                if (row.Type == "C")
                    continue;

                TileItem item = new TileItem();
                item.Name = row.Name;
                item.Tag = row.ReturnProductReasonId;
                item.Text = row.Name;
                item.TextAlignment = TileItemContentAlignment.MiddleCenter;

                // Type "D" tiles are dark red and "R" tiles sky blue; other types keep the default
                // colour, but every tile gets the same gradient end colour.
                if (row.Type == "D")
                    item.AppearanceItem.Normal.BackColor = Color.DarkRed;
                else if (row.Type == "R")
                    item.AppearanceItem.Normal.BackColor = Color.SkyBlue;

                item.AppearanceItem.Normal.BackColor2 = Color.DarkSlateGray;
                item.AppearanceItem.Normal.GradientMode = LinearGradientMode.BackwardDiagonal;

                item.ItemClick += item_ItemClick;

                tileGroupButtons.Items.Add(item);
            }
        }

        public void SetParameters(List<MainPosDataSet.TicketRowsRow> selectedProductRows, bool showChangeProductReason, ReturnProductSelectedEventArgs args)
        {
            // The args must be assigned after this call, because the call resets them to null.
            SetParameters(selectedProductRows, showChangeProductReason, true);
            returnProductSelectedEventArgs = args;
        }

        void item_ItemClick(object sender, TileItemEventArgs e)
        {
            TileItem item = (TileItem)sender;

            if (item.Tag != null)
            {
                foreach (MainPosDataSet.TicketRowsRow row in selectedProductRows)
                {
                    row.ReturnProductReasonId = Convert.ToInt32(item.Tag);
                    row.ReturnProductReason = item.Text;
                }
            }

            // When the first overload was used, the event is raised with null args.
            if(ReturnProductReasonSelected != null && hasReceipt)
                ReturnProductReasonSelected(this, returnProductSelectedEventArgs);
            else
                PosApp.MainPosForm.ShowFirstUserControl();
        }
        
        public delegate void ReturnProductSelectedEventHandler(object sender, ReturnProductSelectedEventArgs returnProductSelectedEventArgs);
        public event ReturnProductSelectedEventHandler ReturnProductReasonSelected;

        private ReturnProductSelectedEventArgs returnProductSelectedEventArgs = new ReturnProductSelectedEventArgs();
        private bool hasReceipt = false;
    }
}
