/*
 * Handles the sale form's ticket grid, panel and button events, and part of its discount and
 * promotion pipeline, all working on the rows in mainPosDataSet. Cell painting colours each cell
 * from its row's state. Cell clicks pass guards for disabled rows, order-linked rows and returned
 * rows, then turn the clicked column into a ButtonActions value for ActionMenuButtonPressed. Many
 * button and textbox clicks forward to that same dispatcher or call ActivateBarcodeReader.
 * ClearTicketRowDiscounts, ApplyPromotions and ApplyManualDiscounts rebuild row discounts: manual
 * discounts tied to a row come first, and subtotal discounts (RowId 0) are spread over the sale
 * rows last.
 */
using BbcCore;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Localization;
using NorvoVik.DataSources;
using NorvoVik.DataSources.MainPosDataSetTableAdapters;
using NorvoVik.UserControls;
using NorvoVik.Sync;
using PromoEngine.Core;
using PromoEngine.Effects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.ServiceModel;
using System.ServiceModel.Description;
using DevExpress.Xpo;


namespace NorvoVik
{
    public partial class MainPosForm : XtraForm
    {
        /// <summary>
        /// Colours cells in two layers. First comes a row-wide colour: negative quantity gives dark
        /// red text; otherwise attached promotions set the background and dark blue text; otherwise
        /// price list type "P" sets a fixed background. Then the clickable columns override the
        /// background with their own gradient. So a promotion row still shows its promotion colour
        /// in Product, but its Price and Salesman cells are drawn CornflowerBlue to DarkSlateGray.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                var drv = (MainPosDataSet.TicketRowsRow)gvMainPosForm.GetDataRow(e.RowHandle);
                if (drv == null) return;
                // Computed once per cell and used only to grey out the action columns. Their white
                // text stays, so a disabled row looks inert but remains readable.
                var isRowDisabled = ShouldDisableMainGridRow(e.RowHandle);
                // Refund
                if (drv.Quantity < 0) e.Appearance.ForeColor = System.Drawing.Color.DarkRed;
                else if (drv.GetTicketRowPromotionsRows().Length > 0)
                {
                    // When a row has several promotions, the last one's colour wins. The status
                    // bar in ticketRowsBindingSource_CurrentChanged shows the first promotion's
                    // name instead.
                    var lastPromotion = drv.GetTicketRowPromotionsRows().Last();
                    if (lastPromotion.PromotionsRow.IsColorNameNull())
                        e.Appearance.BackColor= System.Drawing.Color.LightBlue;
                    else
                        e.Appearance.BackColor = Color.FromName(lastPromotion.PromotionsRow.ColorName);
                    e.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
                }
                else if(!drv.IsPriceListTypeNull() && drv.PriceListType == "P")
                {
                    e.Appearance.BackColor = System.Drawing.Color.FromArgb(208,232,253);
                }


                // These columns replace whatever row colour was set above, so refund or promotion
                // backgrounds never show in them.
                if (ReferenceEquals(e.Column, colSalesmanId) ||
                    ReferenceEquals(e.Column, colPrice) || ReferenceEquals(e.Column, colDiscountPercentage))

                {
                    e.Appearance.BackColor = isRowDisabled ? System.Drawing.Color.DarkGray : System.Drawing.Color.CornflowerBlue;
                    e.Appearance.BackColor2 = System.Drawing.Color.DarkSlateGray;
                    e.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
                    e.Appearance.ForeColor = System.Drawing.Color.White;
                }
                else if (ReferenceEquals(e.Column, colQuantity))
                    if (drv.Quantity < 0)
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.White;
                        e.Appearance.BackColor = System.Drawing.Color.DarkRed;
                    }
                    else if (!drv.IsSNNull())
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.White;
                        e.Appearance.BackColor = System.Drawing.Color.Gray;
                    }
                    else
                    {
                        e.Appearance.BackColor = isRowDisabled ? System.Drawing.Color.DarkGray : System.Drawing.Color.CornflowerBlue;
                        e.Appearance.BackColor2 = System.Drawing.Color.DarkSlateGray;
                        e.Appearance.ForeColor = System.Drawing.Color.White;
                    }

                else if (ReferenceEquals(e.Column, colDeleteColumn))
                {
                    e.Appearance.BackColor = isRowDisabled ? System.Drawing.Color.DarkGray : Color.IndianRed;
                    e.Appearance.BackColor2 = System.Drawing.Color.DarkSlateGray;
                    e.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
                    e.Appearance.ForeColor = System.Drawing.Color.White;
                }
                else if (ReferenceEquals(e.Column, colVatRate))
                {
                    e.Appearance.BackColor = isRowDisabled ? System.Drawing.Color.DarkGray : System.Drawing.Color.CornflowerBlue;
                    e.Appearance.BackColor2 = System.Drawing.Color.DarkSlateGray;
                    e.Appearance.ForeColor = System.Drawing.Color.White;
                }
                    

            }
            catch (Exception ex)
            {
                // Exceptions thrown while painting go to the shared handler and do not leave the
                // paint event, so one bad row cannot stop the grid from drawing.
                BbcCore.ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Turns a click on a ticket cell into a menu action. Disabled rows ignore every click.
        /// Rows tied to an order detail refuse delete and quantity with a message. Clicks below the
        /// last row are dropped. The checks after the hit test read the selectedTicketRow field
        /// rather than the clicked row, so that field must already point at the row under the click
        /// when this runs.
        /// </summary>
        private void gridView1_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            try
            {
                if (ShouldDisableMainGridRow(e.RowHandle))
                    return;

                var drv = (MainPosDataSet.TicketRowsRow)gvMainPosForm.GetDataRow(e.RowHandle);
                if (drv != null && !drv.IsOrderDetailIdNull())
                {
                    //As linhas com produtos com encomenda só podem deixar mudar o delete
                    if (ReferenceEquals(e.Column, colDeleteColumn) || ReferenceEquals(e.Column, colQuantity))
                    {
                        Messages.ShowMessageExclamation(Properties.Resources.DisableModifyQuantityOrder);
                        return;
                    }
                }

                GridView view = sender as GridView;
                // CalcHitInfo uses the click position; EmptyRow means the blank area below the
                // data rows, where no ticket row applies.
                GridHitInfo info = view.CalcHitInfo(e.Location);
                if (info.HitTest == GridHitTest.EmptyRow)
                    return;

                if (ReferenceEquals(e.Column, colSalesmanId))
                {
                    // A returned row (negative quantity plus a ReturnProductMovementId) keeps its
                    // salesman; the click is ignored with no message.
                    if (selectedTicketRow.Quantity <0 && !selectedTicketRow.IsReturnProductMovementIdNull() && selectedTicketRow.ReturnProductMovementId != null)
                    {
                        return;
                    }
                    ActionMenuButtonPressed(ButtonActions.ChangeSalesman);

                }
                else if(ReferenceEquals(e.Column, colQuantity))
                {
                    // For quantity, the returned-row block is lifted only when
                    // PosApp.POSAllowQuantityChange is set. After that the user still needs the
                    // allowModifyQuantity permission; without it the click does nothing and shows
                    // no message.
                    if (selectedTicketRow.Quantity < 0 && !selectedTicketRow.IsReturnProductMovementIdNull() && selectedTicketRow.ReturnProductMovementId != null && !PosApp.POSAllowQuantityChange)
                    {
                        return;
                    }

                    if(PosApp.User.CheckHasPermission("allowModifyQuantity"))
                        ActionMenuButtonPressed(ButtonActions.ChangeQuantity);

                }
                else if (ReferenceEquals(e.Column, colVatRate))
                    ActionMenuButtonPressed(ButtonActions.ChangeVat);
                else if (ReferenceEquals(e.Column, colPrice))
                {
                    // A null IsDiscountEnabled counts as discountable; only an explicit false
                    // blocks price changes. Returned rows are then blocked with a separate
                    // warning.
                    if (selectedTicketRow != null && !selectedTicketRow.IsIsDiscountEnabledNull() && !selectedTicketRow.IsDiscountEnabled)
                    {
                        Messages.ShowMessageExclamation(Properties.Resources.MainPosArticleIsNotDiscountable);
                        return;
                    }
                    if (selectedTicketRow.Quantity < 0 && !selectedTicketRow.IsReturnProductMovementIdNull() && selectedTicketRow.ReturnProductMovementId != null)
                    {
                        Messages.ShowMessageExclamation(Properties.Resources.MainPosFormChangePriceWarning);
                        return;
                    }
                    ActionMenuButtonPressed(ButtonActions.ChangeRowPrice);
                }
                else if(ReferenceEquals(e.Column,colDiscountPercentage))
                {
                    if (selectedTicketRow != null && !selectedTicketRow.IsIsDiscountEnabledNull() && !selectedTicketRow.IsDiscountEnabled)
                    {
                        Messages.ShowMessageExclamation(Properties.Resources.MainPosArticleIsNotDiscountable);
                        return;
                    }
                    if (selectedTicketRow.Quantity < 0 && !selectedTicketRow.IsReturnProductMovementIdNull() && selectedTicketRow.ReturnProductMovementId != null)
                    {
                        Messages.ShowMessageExclamation(Properties.Resources.MainPosFormChangePriceWarning);
                        return;
                    }
                    // Unlike price, a discount is refused for any negative quantity, including
                    // refund rows with no return movement, and this is silent.
                    if (selectedTicketRow.Quantity < 0)
                        return;
                    ActionMenuButtonPressed(ButtonActions.ChangeRowDiscount);
                }
                else if (ReferenceEquals(e.Column, colDeleteColumn))
                {
                    ActionMenuButtonPressed(ButtonActions.DeleteRow);
                    
                }
                else if (ReferenceEquals(e.Column, colNotes))
                {
                    if (selectedTicketRow.Quantity < 0 && !selectedTicketRow.IsReturnProductMovementIdNull() && selectedTicketRow.ReturnProductMovementId != null)
                    {
                        return;
                    }
                        ActionMenuButtonPressed(ButtonActions.ActionAddRowNote);
                }
                else if(ReferenceEquals(e.Column, colProduct))
                {
                    if (selectedTicketRow.Quantity < 0 && !selectedTicketRow.IsReturnProductMovementIdNull() && selectedTicketRow.ReturnProductMovementId != null)
                        return;
                    try
                    {

                        // Product details open with substitution enabled. The menu panel is
                        // disabled first so the user cannot start another action while the control
                        // is shown.
                        ProductDetailsUserControl.SetParameters(selectedTicketRow);

                        panelMenu.Enabled = false;
                        ProductDetailsUserControl.EnableSubstituteProduct();

                        ShowUserControl(ProductDetailsUserControl);
                    }
                    catch (Exception ex)
                    {

                        BbcCore.ErrorHandling.HandleException(ex);
                    }
                    
                }
                else if(ReferenceEquals(e.Column,colDiscounts))
                {
                    // The dialog gets the whole dataset. On OK, the manual-discount table is
                    // emptied and refilled with the rows the dialog kept, so discounts removed in
                    // the dialog vanish. ComputeTotals runs whether the dialog was confirmed or
                    // cancelled.
                    var frm = new MainPosRowDiscountsForm();
                    frm.SetParameters(mainPosDataSet);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        var remainingManualDiscounts = frm.remainingManualDiscounts;
                        mainPosDataSet.TicketRowManualDiscounts.Clear();
                        foreach (var manualDiscount in remainingManualDiscounts)
                            mainPosDataSet.TicketRowManualDiscounts.Rows.Add(manualDiscount);
                    }
                    ComputeTotals();
                }
            }
            catch (Exception ex)
            {
                BbcCore.ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Ends by recomputing the ticket totals through ComputeTotals once the given discounts are
        /// gone.
        /// </summary>
        private void RecalculateRemainingRowDiscounts(List<MainPosDataSet.TicketRowDiscountsRow> deletedDiscounts)
        {

            foreach (var discount in deletedDiscounts)
            {
            }

            this.ComputeTotals();
		}



        /// <summary>
        /// Clicking the grids or the main menu calls ActivateBarcodeReader, so scanning can resume
        /// right after the screen is touched.
        /// </summary>
        private void gridControl1_Click(object sender, EventArgs e)
        {
            ActivateBarcodeReader();
        }

        private void gridControl2_Click(object sender, EventArgs e)
        {
            ActivateBarcodeReader();

        }

        private void gridControl3_Click(object sender, EventArgs e)
        {
            ActivateBarcodeReader();
        }

        private void mainMenuUserControl1_Click(object sender, EventArgs e)
        {
            ActivateBarcodeReader();

        }

        /// <summary>
        /// Before the tile menu opens, the product filter gets a preset message. The tile menu is
        /// told whether a receipt fiscal printer serial is known: hasImsCard is true only when
        /// receiptFiscalPrinterSN is not null.
        /// </summary>
        private void pictureBoxBarcode_Click(object sender, EventArgs e)
        {
            LogHandling.LogMessageToDisk("Action View TileMenu");
            ProductsFilterUserControl.SetParameters(Properties.Resources.MainPosMessage70);
            bool hasImsCard = receiptFiscalPrinterSN != null;
            TileMenuUserControl.SetParameters(hasImsCard);
            ShowUserControl(TileMenuUserControl);
        }

        private void pictureBoxLogoBBC_Click(object sender, EventArgs e)
        {
            try
            {
                bool success = ShowDashboard();
                if (!success)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                BbcCore.ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns false and changes nothing when the user lacks the EnableSalesDashboard
        /// permission. Otherwise it hides the menu panel before showing the dashboard.
        /// </summary>
        private bool ShowDashboard()
        {
            if (!PosApp.User.CheckHasPermission("EnableSalesDashboard"))
                return false;

            panelMenu.Visible = false;

            DashboardUserControl.SetParameters();

            ShowUserControl(DashboardUserControl);

            return true;
        }

        /// <summary>
        /// Stopping on the first tick makes this a one-shot delay: the logo panel is shown once,
        /// not re-shown every interval.
        /// </summary>
        private void timerShowLogo_Tick(object sender, EventArgs e)
        {
            timerShowLogo.Stop();
            panelControlLogo.Visible = true;
        }

        /// <summary>
        /// Each total button and its matching textbox trigger the same action. Grand total and
        /// amount to pay open TicketPrice, total discount opens TicketDiscount, and card points
        /// open FidelityPoints.
        /// </summary>
        private void simpleButtonChangeGrandTotal_Click(object sender, EventArgs e)
        {
            ActionMenuButtonPressed(ButtonActions.TicketPrice);
        }

        private void textEditToPay_Click(object sender, EventArgs e)
        {
            ActionMenuButtonPressed(ButtonActions.TicketPrice);
        }

        private void simpleButtonChangeTotalDiscount_Click(object sender, EventArgs e)
        {
            ActionMenuButtonPressed(ButtonActions.TicketDiscount);
        }

        private void textEditTotalDiscount_Click(object sender, EventArgs e)
        {
            ActionMenuButtonPressed(ButtonActions.TicketDiscount);

        }

        private void simpleButtonUsePoints_Click(object sender, EventArgs e)
        {
            ActionMenuButtonPressed(ButtonActions.FidelityPoints);
        }

        private void textEditCardPoints_Click(object sender, EventArgs e)
        {
            ActionMenuButtonPressed(ButtonActions.FidelityPoints);

        }

        private void simpleButtonCancelAll_Click(object sender, EventArgs e)
        {

            ActionMenuButtonPressed(ButtonActions.CancelAll);
        }



        private void barItemSync_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Does nothing when sync is disabled. Otherwise it shows the existing sync form and
            // brings it forward rather than creating a new one.
            if (!PosApp.IsSyncEnabled)
                return;

            syncForm.Show();
            syncForm.BringToFront();
        }

        private void syncForm_SyncProgressChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The caption records the local time the sync finished and whether it had errors. The
        /// error object itself is not shown.
        /// </summary>
        private void syncForm_SyncFinished(bool isOk, Exception error)
        {
            if (!isOk)
                barItemSync.Caption = "Last sync " + DateTime.Now.ToShortTimeString() + " with ERRORS!";
            else
                barItemSync.Caption = "Last sync " + DateTime.Now.ToShortTimeString() + " OK";
        }

        private void syncForm_SyncStarted(object sender, EventArgs e)
        {
            barItemSync.Caption = "Synchronizing...";
        }

        private void barCheckItem1_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // The discount grids panel follows the check item, so setting Checked in code, as
            // ShowSubtotalDiscountsGrids does, is how the panel is meant to be opened.
            panelControlDiscountGrids.Visible = barCheckItemDiscountGrids.Checked;
        }

        private void ticketRowsBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // The status bar names the first promotion attached to the current row, formatted as
            // "PROMO: name", and is cleared for rows without one. Stock is looked up only when
            // stock display is on.
            if (selectedTicketRow != null && selectedTicketRow.GetTicketRowPromotionsRows().Length > 0)
            {
                var promo = selectedTicketRow.GetTicketRowPromotionsRows()[0].PromotionsRow;
                barStaticItemStatus.Caption = string.Format("{0}: {1}", "PROMO", promo.Name);
            }
            else
                barStaticItemStatus.Caption = "";

            if (PosApp.IsStockVisible)
                GetStockForCurrentRow();
        }


        public bool ShowAcceptCancelUserControl { get => acceptCancelUserControl1.Visible; set => acceptCancelUserControl1.Visible = value;  }


        /// <summary>
        /// Hiding the keyboard display also disables it, so a hidden keyboard cannot still take
        /// input; the accept/cancel control only toggles visibility.
        /// </summary>
        public bool ShowKeyboardDisplay
        {
            get => keyboardDisplayUserControl1.Visible;
            set
            {
                keyboardDisplayUserControl1.Visible = value;
                keyboardDisplayUserControl1.Enabled = value;
            }
        }

        private void sbRefreshTotals_Click(object sender, EventArgs e)
        {
            try
            {
                // Totals are recomputed before the benefits popup, so the promotion previews use
                // the current ticket. Focus then goes back to the barcode reader.
                ComputeTotals();
                ShowPromoBenefitsPopup();
                ActivateBarcodeReader();
            }
            catch (Exception ex)
            {
                BbcCore.ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Builds the benefits text in the promoMessage field. A header line is added before the
        /// first promotion with a positive preview, and the "no benefit" message is shown when
        /// nothing was appended.
        /// </summary>
        private void ShowPromoBenefitsPopup()
        {
            foreach (var promoRow in mainPosDataSet.Promotions)
            {
                CalculateObtainedBenefits(promoRow);
            }

            if (promoMessage.Length > 0)
                Messages.ShowMessageInfo(promoMessage.ToString());
            else
                Messages.ShowMessageInfo(Properties.Resources.MainPosFormBenefitNo);
        }

        private void CalculateObtainedBenefits(MainPosDataSet.PromotionsRow promoRow)
        {
            decimal preview = GetDiscountValueByPromotion(promoRow);

            if (preview > 0)
            {
                if (promoMessage.Length == 0)
                    promoMessage.AppendLine(Properties.Resources.PromotionsApplied);

                // Voucher-percentage previews are fractions printed with P2, so 0.1 shows as 10.00
                // %. Other previews are amounts, such as "Name 5.00" followed by the currency id.
                if (promoRow.EffectCategory == PROMO_VoucherPercentage)
                    promoMessage.AppendLine(string.Format("{0} {1:P2}", promoRow.Name, preview));
                else
                    promoMessage.AppendLine(string.Format("{0} {1:N2} {2}", promoRow.Name, preview, PosApp.CurrencyId));
            }
        }


        private void ApplyPromotions(PromoTypes promoType)
        {
            // Only apply promotions if we are not doing a Return or a Check Deposit
            if (ticketType != TicketType.SaleTicket)
                return;

            // Discount promotions clear earlier promotion effects before the triggers are checked
            // again, so rerunning them does not stack discounts. Other promo types are checked
            // without clearing first.
            if (promoType == PromoTypes.DiscountPromo)
                ClearPromotionEffects();

            foreach (var promoRow in mainPosDataSet.Promotions)
            {
                CheckTriggers(promoRow, promoType);
            }
        }

        /// <summary>
        /// Replays stored manual discounts in a fixed order: row-specific ones (RowId not 0) first,
        /// then subtotal discounts paid with fidelity points, then the other subtotal discounts. A
        /// row discount whose RowId matches no ticket row is skipped.
        /// </summary>
        private void ApplyManualDiscounts()
        {
            foreach (var discountsRow in mainPosDataSet.TicketRowManualDiscounts.Where(x=>x.RowId!=0))
            {

                var ticketRow = mainPosDataSet.TicketRows.FirstOrDefault(x => x.RowId == discountsRow.RowId);
                if (ticketRow == null)
                    continue;

                // With ApplyDiscountOnlyOnRegularPrices set, the row's gross price is reset to its
                // regular price before discounting. For example, a row sold at 8.00 with a regular
                // price of 10.00 is discounted from 10.00.
                if (!discountsRow.IsApplyDiscountOnlyOnRegularPricesNull() && discountsRow.ApplyDiscountOnlyOnRegularPrices && !ticketRow.IsRegularPriceNull())
                    ticketRow.GrossPrice = ticketRow.RegularPrice;

                decimal? discountPercentage = discountsRow.IsDiscountPercentageNull() ? (decimal?)null : discountsRow.DiscountPercentage;
                decimal? discountValue = discountsRow.IsDiscountValueNull() ? (decimal?)null : discountsRow.DiscountValue;

                var manualDiscount = AddTicketRowDiscount(
                ticketRow,
                discountPercentage, //Discount Percentage
                discountValue, //Discount Value
                discountsRow.DiscountCauseId,
                discountsRow.DiscountCauseName, //discountCauseName
                productDiscountsRow: null,
                customerAccountRow: null,
                discountsRow: discountsRow);
            }

            ///Aplicar descontos de pontos No Fim
            foreach (var discountsRow in mainPosDataSet.TicketRowManualDiscounts.Where(x => x.RowId == 0 && !x.IsFidelityCardUsedPointsNull()))
            {
                ApplyManualSubtotalDiscounts(discountsRow);
            }

            foreach (var discountsRow in mainPosDataSet.TicketRowManualDiscounts.Where(x => x.RowId == 0 && x.IsFidelityCardUsedPointsNull()))
            {
                ApplyManualSubtotalDiscounts(discountsRow);
            }
        }

        private void ApplyManualSubtotalDiscounts(MainPosDataSet.TicketRowManualDiscountsRow discountsRow)
        {
            // Only rows with a positive quantity and discounts allowed (null counts as allowed)
            // share a subtotal discount, so refunds take no part of it. A percentage is multiplied
            // straight into the sum of their NetRowValue and rounded: 0.10 on a 200.00 total gives
            // 20.00. Without a percentage, the fixed DiscountValue is used.
            List<MainPosDataSet.TicketRowsRow> allAvailableSaleRows = mainPosDataSet.TicketRows.Where(x => (x.IsIsDiscountEnabledNull() || x.IsDiscountEnabled) && x.Quantity > 0).ToList();

            var grandTotal = allAvailableSaleRows.Sum(x => x.NetRowValue);
            decimal discountValue = discountsRow.IsDiscountPercentageNull() ? discountsRow.DiscountValue : PosApp.Round(grandTotal * discountsRow.DiscountPercentage);

            DistributeDiscountOnTicketRows(
            discountValue, //Discount Value
            discountsRow.DiscountCauseId,
            discountsRow.DiscountCauseName, //discountCauseName
            productDiscountsRow: null,
            allAvailableRows: allAvailableSaleRows,
            customerAccountRowMustBeNull: false,
            skipIfBatchRuleDoesntApply: true,
            discountsRow: discountsRow);

            ShowSubtotalDiscountsGrids();
        }

        private void ShowSubtotalDiscountsGrids()
        {
            // Opens the discount grids only when auto-expand is configured. It never unchecks
            // them, so a grid the user opened stays open.
            if (PosApp.POSSaleAutoExpandSubtotalDiscounts)
                this.barCheckItemDiscountGrids.Checked = true;
        }


        /// <summary>
        /// Clears every row's exclusive promotion, including order rows. It removes discount rows
        /// only from rows not tied to an order detail, so order rows keep their discounts. The
        /// matching rows are copied with ToList before Delete, so the table is not changed while it
        /// is still being enumerated.
        /// </summary>
        private void ClearTicketRowDiscounts()
        {

            foreach (var ticketRow in mainPosDataSet.TicketRows)
            {
                ticketRow.SetExclusivePromotionIdNull();

                if (!ticketRow.IsOrderDetailIdNull()) continue;//Não remover os descontos caso esta venda seja de uma encomenda

                var discountRows = mainPosDataSet.TicketRowDiscounts.Where(x => x.TicketRowsRow == ticketRow);
                foreach (var row in discountRows.ToList())
                    row.Delete();

                var manualDiscounts = mainPosDataSet.TicketRowDiscounts.Where(x => x.TicketRowsRow == ticketRow && !x.IsManualDiscountIdNull());
                foreach (var row in manualDiscounts.ToList())
                    row.Delete();
            }
        }
    }
}
