/*
 * Drives the screen area beside the ticket, which holds a stack of BaseUserControl screens with
 * the main menu at the bottom, and turns menu actions into screens, keypad input and ticket
 * changes. ActionMenuButtonPressed records the action in currentSelectedAction. The later events,
 * such as keypad Accept, a discount cause picked, a contact chosen or a receipt picked, read that
 * field to decide what to do, so it must stay set while a screen is open; ShowFirstUserControl
 * clears it. Each screen is created on first read of its property, which also wires its events. A
 * confirmed payment runs CommitSale. It handles vouchers, printing, fiscal registration and
 * fidelity points first, saves in one SQL transaction, then prints the slips and runs the
 * follow-up steps before a new sale starts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using BbcCore;
using DevExpress.XtraEditors;
using PromoEngine;
using NorvoVik.DataSources;
using NorvoVik.FiscalPrinters;
using NorvoVik.Properties;
using NorvoVik.UserControls;

namespace NorvoVik
{
    /// <summary>
    /// The screens of the main window: the stack of screens shown beside the ticket, the dispatcher
    /// of the menu actions, the screens created on first use and what their events do, and the
    /// commit of a paid sale.
    /// </summary>
    public partial class MainPosForm : XtraForm
    {
        #region Screen host
        /// <summary>
        /// Shows the screen on top of the stack; a screen already on it comes back to the top, and
        /// those above it are dropped. The main menu is always at the bottom.
        /// </summary>
        public void ShowUserControl(BaseUserControl userControl)
        {
            // An empty stack first gets the main menu, so Back can always lead down to it. For
            // example, showing ProductsFilterUserControl on an empty stack leaves menu and filter,
            // a count of 2, which also makes sbBack visible.
            if (userControlsStack.Count == 0 && userControl != mainMenuUserControl1)
                userControlsStack.Push(mainMenuUserControl1);
            // A screen already on the stack is reached by popping. For example, the stack menu, A,
            // B, C with A shown again pops C and B and leaves menu, A.
            if (userControlsStack.Contains(userControl))
                while (userControlsStack.Peek() != userControl)
                    userControlsStack.Pop();
            else
                userControlsStack.Push(userControl);
            // Runs after the stack is updated, because DisplayUserControl reads the stack's count
            // to decide whether Back is shown.
            DisplayUserControl(userControl);
        }

        /// <summary>Back to the main menu with the sale screen as it is at rest.</summary>
        public void ShowFirstUserControl()
        {
            // The stack is rebuilt with only the main menu, so a later ShowPreviousUserControl has
            // nothing to pop.
            userControlsStack.Clear();
            userControlsStack.Push(mainMenuUserControl1);
            // The action just finished is kept in lastSelectedAction. Clearing
            // currentSelectedAction makes a later keypad Accept fall to its default branch and
            // change nothing.
            lastSelectedAction = currentSelectedAction;
            currentSelectedAction = ButtonActions.None;
            panelMenu.Enabled = true;
            panelMenu.Visible = true;
            // Only the keypad's panel is hidden; the numeric keyboard itself stays visible and
            // enabled on the next line.
            panelControlKeyboard.Visible = false;
            PosApp.NumericKeyboard.Visible = PosApp.NumericKeyboard.Enabled = true;
            ShowKeyboardDisplay = true;
            ShowAcceptCancelUserControl = true;
            mainMenuUserControl1.ShowMenu(ButtonActions.None);
            DisplayUserControl(mainMenuUserControl1);
            // Focus goes back to the barcode box, so the next scan lands there without a tap.
            ActivateBarcodeReader();
        }

        /// <summary>
        /// Goes back one screen. With two or fewer screens on the stack (the menu plus at most one
        /// screen), going back means the main menu, so the full reset runs instead. That reset also
        /// clears currentSelectedAction and restores the keyboard panels.
        /// </summary>
        public void ShowPreviousUserControl()
        {
            if (userControlsStack.Count <= 2)
            {
                ShowFirstUserControl();
                return;
            }
            // The screen below is shown again as it was left; DisplayUserControl still calls its
            // LoadUserControl.
            userControlsStack.Pop();
            DisplayUserControl(userControlsStack.Peek());
        }

        // The buttons of the screen shown (IHasButtons), beside Back.
        private SimpleButton[] screenButtons = new SimpleButton[0];

        /// <summary>
        /// A screen fills panelUserControls, under its caption and above Back. The main menu stays
        /// where the window holds it (beside the ticket): at the first screen panelUserControls is
        /// hidden.
        /// </summary>
        private void DisplayUserControl(BaseUserControl userControl)
        {
            // Layout is suspended while screens and buttons are swapped, and resumed once the
            // panel's visibility is set.
            panelUserControls.SuspendLayout();
            // The children are copied with ToList because removing them while enumerating Controls
            // would change the collection being read. Children that aren't a BaseUserControl stay
            // in the panel.
            foreach (BaseUserControl shown in panelUserControls.Controls.OfType<BaseUserControl>().ToList())
                panelUserControls.Controls.Remove(shown);
            // The previous screen's buttons go before the new ones are added, so buttons of two
            // screens never sit side by side.
            foreach (SimpleButton button in screenButtons)
                panelBackAndMsg.Controls.Remove(button);
            // A screen without IHasButtons, or with null Buttons, gets an empty array, so both
            // loops over screenButtons are harmless.
            screenButtons = (userControl as IHasButtons)?.Buttons ?? new SimpleButton[0];
            foreach (SimpleButton button in screenButtons)
            {
                button.Dock = DockStyle.Left;
                panelBackAndMsg.Controls.Add(button);
            }
            // True only when the main menu is asked for and already has a parent elsewhere in the
            // window. A main menu without a parent is placed in panelUserControls like any other
            // screen.
            bool menuElsewhere = userControl == mainMenuUserControl1 && mainMenuUserControl1.Parent != null;
            if (!menuElsewhere)
            {
                userControl.Dock = DockStyle.Fill;
                panelUserControls.Controls.Add(userControl);
                userControl.BringToFront();
            }
            panelUserControls.Visible = !menuElsewhere;
            panelUserControls.ResumeLayout();
            labelUserControlCaption.Text = userControl.Caption;
            // The opening float can't be left through Back.
            sbBack.Visible = userControlsStack.Count > 1 && currentSelectedAction != ButtonActions.OpenDayCash;
            // Called on every display, including a return through Back, after the screen is in
            // place and its caption is set.
            userControl.LoadUserControl();
        }

        public void ShowIndividualPersonEditorUserControl()
        {
            // The keypad panel is hidden so the editor's own input isn't covered by it.
            panelControlKeyboard.Visible = false;
            ShowUserControl(ContactsEditorUserControlIndividual);
        }

        public void ShowLegalPersonEditorUserControl()
        {
            panelControlKeyboard.Visible = false;
            ShowUserControl(ContactsEditorUserControlLegal);
        }
        #endregion

        #region Action dispatcher
        /// <summary>What a menu button, a ticket cell or a totals button asks for.</summary>
        public void ActionMenuButtonPressed(ButtonActions action)
        {
            // Any exception from an action or a screen's SetParameters is passed to ErrorHandling;
            // by then currentSelectedAction already holds the new action.
            try
            {
                // The previous action is saved before being overwritten. The handlers that run
                // later (keypad Accept, discount cause picked, receipt picked, contact chosen)
                // read currentSelectedAction.
                lastSelectedAction = currentSelectedAction;
                currentSelectedAction = action;
                switch (action)
                {
                    case ButtonActions.SearchForProduct:
                        ProductsFilterUserControl.SetParameters(Resources.MainPosMessage70);
                        ShowUserControl(ProductsFilterUserControl);
                        break;
                    case ButtonActions.ChangeQuantity:
                        // HasSelectedRow is checked first, so IsRowActionAllowed, which reads the
                        // row's fields, never sees a null row. The keypad starts at the row's
                        // current quantity.
                        if (HasSelectedRow() && IsRowActionAllowed(action))
                            ShowKeypad(Resources.GeneralQuantity, selectedTicketRow.Quantity);
                        break;
                    case ButtonActions.ChangeSalesman:
                        if (HasSelectedRow() && IsRowActionAllowed(action))
                        {
                            // The salesman screen gets false here and true for GiftCard; the two
                            // uses end in different events of the same screen.
                            SalesmanUserControl.SetParameters(false);
                            ShowUserControl(SalesmanUserControl);
                        }
                        break;
                    case ButtonActions.DeleteRow:
                        if (HasSelectedRow() && IsRowActionAllowed(action))
                            ActionDeleteRow(true);
                        break;
                    case ButtonActions.CancelAll:
                        // An empty ticket starts a new sale without asking. Otherwise StartNewSale
                        // runs only on Yes, and either way the main menu comes back.
                        if (mainPosDataSet.TicketRows.Count == 0 || Messages.ShowMessageQuestion(Resources.MainPosFormDeleteItems) == DialogResult.Yes)
                            StartNewSale();
                        ShowFirstUserControl();
                        break;
                    case ButtonActions.ChangeVat:
                        // Changing the VAT needs only a selected row; the refusals of
                        // IsRowActionAllowed don't apply to it.
                        if (HasSelectedRow())
                        {
                            ChangeVatUserControl.SetParameters();
                            ShowUserControl(ChangeVatUserControl);
                        }
                        break;
                    case ButtonActions.ChangeRowDiscount:
                    case ButtonActions.ChangeRowPrice:
                    case ButtonActions.TicketDiscount:
                    case ButtonActions.TicketPrice:
                        // The cause is picked first; the keypad then takes the discount or the price.
                        if (HasSelectedRow() && IsRowActionAllowed(action))
                            ShowUserControl(DiscountCausesUserControl);
                        break;
                    case ButtonActions.ActionAddRowNote:
                        if (HasSelectedRow())
                        {
                            // A row without notes opens the note screen with an empty text.
                            AddNoteUserControl.SetParameters(selectedTicketRow.IsNotesNull() ? "" : selectedTicketRow.Notes);
                            ShowUserControl(AddNoteUserControl);
                        }
                        break;
                    case ButtonActions.FidelityPoints:
                        // ShowFidelityPoints and ShowPayment make their own checks and clear
                        // currentSelectedAction when they refuse.
                        ShowFidelityPoints();
                        break;
                    case ButtonActions.Payment:
                        ShowPayment();
                        break;
                    case ButtonActions.ViewStock:
                        if (HasSelectedRow())
                        {
                            // Stock is loaded for the selected row's style, not for one variant.
                            VisualizeStockUserControl.LoadProductStock(selectedTicketRow.StyleId);
                            ShowUserControl(VisualizeStockUserControl);
                        }
                        break;
                    case ButtonActions.Suspend:
                    case ButtonActions.Resume:
                        // Suspend and Resume share one screen, given the current rows; which of
                        // its events fires decides whether the ticket is set aside or brought
                        // back.
                        SuspendedReceiptsUserControl.SetParameters(mainPosDataSet.TicketRows);
                        ShowUserControl(SuspendedReceiptsUserControl);
                        break;
                    case ButtonActions.ReturnProduct:
                        // The receipt screen is shared with the copy-printing actions;
                        // receiptSelectionUserControl_ReceiptSelected tells them apart by
                        // currentSelectedAction.
                        ReceiptSelectionUserControl.SetParameters(Resources.MainMenuChangeProduct, false);
                        ShowUserControl(ReceiptSelectionUserControl);
                        break;
                    case ButtonActions.GiftCard:
                        SalesmanUserControl.SetParameters(true);
                        ShowUserControl(SalesmanUserControl);
                        break;
                    case ButtonActions.ActionLostSales:
                        // Lost sales need no screen; the movements are generated at once.
                        GenerateMovementsForLostSales();
                        break;
                    case ButtonActions.ActionViewReservations:
                        ViewReservationsUserControl.SetParameters();
                        ShowUserControl(ViewReservationsUserControl);
                        break;
                    case ButtonActions.ActionScanClientOrder:
                        ClientOrderUserControl.SetParameters();
                        ShowUserControl(ClientOrderUserControl);
                        break;
                    case ButtonActions.ModifyVoucherSettings:
                        VoucherSettingsUserControl.SetParameters();
                        ShowUserControl(VoucherSettingsUserControl);
                        break;
                    case ButtonActions.ActionBankDeposit:
                        ShowUserControl(BankDepositsUserControl);
                        break;
                    case ButtonActions.ActionStoreExpenses:
                        ShowUserControl(StoreExpensesUserControl);
                        break;
                    case ButtonActions.ActionCashIn:
                    case ButtonActions.ActionCashOut:
                    case ButtonActions.CreateManualMoneyMovement:
                        // The three cash actions open the same movements screen.
                        MoneyMovementsUserControl.SetParameters();
                        ShowUserControl(MoneyMovementsUserControl);
                        break;
                    default:
                        // The other actions of the menu, by area (MainPosForm.Actions*.cs).
                        if (!DispatchReturnAndSalesAction(action) && !DispatchCashAction(action))
                            DispatchClientAndProductAction(action);
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// When no row is selected, the message is shown and currentSelectedAction is cleared, so a
        /// keypad opened earlier can't apply a value to nothing.
        /// </summary>
        private bool HasSelectedRow()
        {
            if (selectedTicketRow != null)
                return true;
            Messages.ShowMessageExclamation(Resources.MainPosMessAddProducts);
            currentSelectedAction = ButtonActions.None;
            return false;
        }

        /// <summary>
        /// The refusals a tap on the row's cell makes (gridView1_RowCellClick), whichever way a row
        /// action is reached: lines of an order's detail take none; order lines keep their quantity;
        /// a refund line of a return keeps its salesman, price and discount, and its quantity unless
        /// POSAllowQuantityChange; the quantity needs the allowModifyQuantity permission; a row not
        /// discountable keeps its price and discount, and no refund line takes a row discount. The
        /// ticket's own discount and price are no row action.
        /// </summary>
        private bool IsRowActionAllowed(ButtonActions action)
        {
            MainPosDataSet.TicketRowsRow row = selectedTicketRow;
            // A row counts as returned only with a negative quantity and a return movement id. A
            // negative row without that id is treated as an ordinary row here.
            bool returned = row.Quantity < 0 && !row.IsReturnProductMovementIdNull(), allowed = false;
            // The first branch that matches decides. The ticket actions pass before any of the
            // row's fields are looked at. A line of an order's detail (ParentOrderDetailId set) is
            // refused without a message.
            if (action == ButtonActions.TicketDiscount || action == ButtonActions.TicketPrice)
                allowed = true;
            else if (!row.IsNull("ParentOrderDetailId")) { }
            else if ((action == ButtonActions.DeleteRow || action == ButtonActions.ChangeQuantity) && !row.IsOrderDetailIdNull())
                Messages.ShowMessageExclamation(Resources.DisableModifyQuantityOrder);
            else if (action == ButtonActions.ChangeQuantity)
                allowed = (!returned || PosApp.POSAllowQuantityChange) && PosApp.User.CheckHasPermission("allowModifyQuantity");
            else if (action == ButtonActions.ChangeSalesman)
                allowed = !returned;
            else if (action == ButtonActions.DeleteRow)
                allowed = true;
            else if (!row.IsIsDiscountEnabledNull() && !row.IsDiscountEnabled)
                Messages.ShowMessageExclamation(Resources.MainPosArticleIsNotDiscountable);
            else if (returned)
                Messages.ShowMessageExclamation(Resources.MainPosFormChangePriceWarning);
            else
                allowed = action == ButtonActions.ChangeRowPrice || row.Quantity >= 0;
            // Every refusal clears currentSelectedAction, so a later Accept changes nothing.
            if (!allowed)
                currentSelectedAction = ButtonActions.None;
            return allowed;
        }

        /// <summary>The value still to pay: the rows' net values (negative for a refund).</summary>
        private decimal TicketTotal => mainPosDataSet.TicketRows.Where(r => r.RowState != DataRowState.Deleted).Sum(r => r.NetRowValue);

        /// <summary>Opens the keypad under the screen; Accept hands its value to the action in progress.</summary>
        private void ShowKeypad(string message, decimal initialValue, decimal? maxPercentage = null, decimal? maxValue = null)
        {
            // The keypad's display control is attached once, on the first keypad opened, and kept
            // after that.
            if (PosApp.NumericKeyboard.KeyboardDisplayUserControl == null)
                PosApp.NumericKeyboard.KeyboardDisplayUserControl = keyboardDisplayUserControl1;
            PosApp.NumericKeyboard.Visible = PosApp.NumericKeyboard.Enabled = true;
            // The percentage limit is in the keypad's own units. For example, a cause with
            // MaxValue 0.25 arrives here as 25.
            PosApp.NumericKeyboard.SetParameters(new KeyboardInputParams { Message = message, InitialValue = initialValue, MaxPercentualValue = maxPercentage, MaxValoricValue = maxValue }, null);
            ShowKeyboardDisplay = true;
            ShowAcceptCancelUserControl = true;
            panelControlKeyboard.Visible = true;
            PosApp.NumericKeyboard.FocusInputValueTextBox();
        }

        /// <summary>
        /// Accept applies the keypad's value to the action in progress. An action without a branch
        /// returns at once, leaving the keypad open and the ticket unchanged.
        /// </summary>
        private void numericKeyboardUserControl_OnAcceptClicked(object sender, EventArgs e)
        {
            try
            {
                decimal value = PosApp.NumericKeyboard.Value;
                switch (currentSelectedAction)
                {
                    case ButtonActions.ChangeQuantity:
                        // A quantity of 0 is refused and the keypad stays open for another value.
                        if (value == 0)
                        {
                            Messages.ShowMessageExclamation(Resources.MainPosCannotEnterQuantityEqualTo0);
                            return;
                        }
                        ChangeTicketRowValue(value);
                        break;
                    case ButtonActions.ChangeRowDiscount:
                    case ButtonActions.ChangeRowPrice:
                    case ButtonActions.TicketDiscount:
                    case ButtonActions.TicketPrice:
                        // A refused discount or price returns before the totals, so the keypad
                        // stays open to be corrected.
                        if (!AddManualDiscount(value))
                            return;
                        break;
                    default:
                        return;
                }
                // Totals are recomputed before the reset, so the ticket shows the new quantity or
                // discount when the main menu returns.
                ComputeTotals();
                ShowFirstUserControl();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void numericKeyboardUserControl_OnCancelClicked(object sender, EventArgs e)
        {
            // Cancel drops the typed value; nothing on the ticket has changed by then.
            ShowFirstUserControl();
        }

        // The limits of the discount cause picked: the highest discount as a fraction, and as a value.
        private decimal selectedCauseMaxDiscount = 1;
        /// <summary>
        /// Null means no value limit: AddManualDiscount then uses decimal.MaxValue, so only the
        /// fraction applies. Until a cause is picked, the fraction field above starts at 1, a full
        /// discount.
        /// </summary>
        private decimal? selectedCauseMaxValoricDiscount;

        /// <summary>
        /// Stores the cause's data in fields that AddManualDiscount reads later, then opens the
        /// keypad or, for a fixed cause, applies the discount at once. The cause id goes to the
        /// row's field or the receipt's field, depending on the action in progress.
        /// </summary>
        private void discountCausesUserControl_DiscountCauseSelected(object sender, DiscountCauseSelectedEventArgs e)
        {
            bool onRow = currentSelectedAction == ButtonActions.ChangeRowDiscount || currentSelectedAction == ButtonActions.ChangeRowPrice;
            if (onRow)
                selectedRowCauseId = e.DiscountCauseId;
            else
                receiptLastDiscountCauseId = e.DiscountCauseId;
            selectedDiscountCauseName = e.DiscountCauseName;
            selectedDiscountCauseCode = e.DiscountCode;
            discountType = e.DiscountType;
            applyDiscountOnlyOnRegularPrices = e.ApplyOnlyOnRegularPrices;
            // MaxValue is a fraction: it is multiplied by 100 for the percentage keypad, and by
            // the price in AddManualDiscount.
            selectedCauseMaxDiscount = e.MaxValue;
            selectedCauseMaxValoricDiscount = e.MaxValoricDiscount;

            // The price actions always go to the keypad, starting from the gross price or the
            // ticket total, even for a fixed cause; only the discount actions reach the fixed
            // branch.
            if (currentSelectedAction == ButtonActions.ChangeRowPrice)
                ShowKeypad(Resources.GeneralPrice, selectedTicketRow.GrossPrice);
            else if (currentSelectedAction == ButtonActions.TicketPrice)
                ShowKeypad(Resources.GeneralTicketTotal, TicketTotal);
            else if (e.IsFixedDiscount)
                // A fixed cause gives its whole discount at once.
                ApplyFixedDiscount(discountType == "P" ? e.MaxValue * 100 : e.MaxValoricDiscount ?? 0);
            else if (discountType == "P")
                ShowKeypad(Resources.GeneralDiscount + " %", 0, e.MaxValue * 100);
            else
                ShowKeypad(Resources.GeneralDiscount, 0, null, e.MaxValoricDiscount);
        }

        private void ApplyFixedDiscount(decimal value)
        {
            // A refused discount leaves the cause screen shown and the totals as they were.
            if (AddManualDiscount(value))
            {
                ComputeTotals();
                ShowFirstUserControl();
            }
        }

        /// <summary>
        /// Records the discount of the action in progress as a manual discount, which ComputeTotals
        /// applies: a percentage (typed as 10 for 10 %) or a value of the cause picked, or the
        /// difference between the price (or total) and the one typed. A row's new discount replaces
        /// its earlier one; a receipt discount comes on top of the earlier ones.
        /// </summary>
        private bool AddManualDiscount(decimal typed)
        {
            bool onRow = currentSelectedAction == ButtonActions.ChangeRowDiscount || currentSelectedAction == ButtonActions.ChangeRowPrice;
            bool newPrice = currentSelectedAction == ButtonActions.ChangeRowPrice || currentSelectedAction == ButtonActions.TicketPrice;
            MainPosDataSet.TicketRowsRow row = selectedTicketRow;
            // A row action with no selected row records nothing.
            if (onRow && row == null)
                return false;
            decimal? percentage = null, value = null;
            if (newPrice)
            {
                decimal price = onRow ? row.GrossPrice : TicketTotal;
                // The discount is what the price falls by. For example, a gross price of 50 typed
                // as 40 gives a value of 10.
                value = price - typed;
                // A negative price, or one above the current price (a negative discount), is
                // refused; the message shows the current price.
                if (typed < 0 || value < 0)
                {
                    Messages.ShowMessageExclamation(string.Format(Resources.valueTooLarge, price.ToString("N2")));
                    return false;
                }
                // The lowest price allowed takes off the smaller of the two limits. For example, a
                // price of 100, a fraction of 0.2 and a value limit of 15 give min(20, 15) = 15,
                // so the lowest is 85, and typing 80 is refused with 85.00 shown.
                decimal lowest = price - Math.Min(price * selectedCauseMaxDiscount, selectedCauseMaxValoricDiscount ?? decimal.MaxValue);
                // The rounded lowest is compared, so a price typed at the rounded limit passes.
                if (typed < PosApp.Round(lowest))
                {
                    Messages.ShowMessageExclamation(string.Format(Resources.valueTooSmall, PosApp.Round(lowest).ToString("N2")));
                    return false;
                }
            }
            else if (discountType == "P")
                percentage = typed / 100;
            else
                // A value typed for a row is its discount for the whole quantity.
                value = onRow ? typed / row.Quantity : typed;

            // The row's earlier manual discounts are copied with ToList before removal, since
            // removing them changes the table being read. Receipt discounts (RowId 0) are never
            // removed here, so they add up.
            if (onRow)
                foreach (MainPosDataSet.TicketRowManualDiscountsRow earlier in mainPosDataSet.TicketRowManualDiscounts.Where(d => d.RowId == row.RowId).ToList())
                    mainPosDataSet.TicketRowManualDiscounts.Rows.Remove(earlier);

            MainPosDataSet.TicketRowManualDiscountsRow discount = mainPosDataSet.TicketRowManualDiscounts.NewTicketRowManualDiscountsRow();
            // RowId 0 marks a discount on the whole receipt, as the points discount also does.
            discount.RowId = onRow ? row.RowId : 0;
            discount.DiscountCauseId = onRow ? selectedRowCauseId : receiptLastDiscountCauseId;
            discount.DiscountCauseName = selectedDiscountCauseName;
            // Only one of the percentage and the value is set; the other column keeps its default.
            if (percentage != null)
                discount.DiscountPercentage = percentage.Value;
            if (value != null)
                discount.DiscountValue = value.Value;
            discount.ApplyDiscountOnlyOnRegularPrices = applyDiscountOnlyOnRegularPrices;
            // The discount counts only after ComputeTotals, which every caller runs when this
            // returns true.
            mainPosDataSet.TicketRowManualDiscounts.Rows.Add(discount);
            return true;
        }
        #endregion

        #region Screens created on first use
        /// <summary>
        /// Created on the first read, which also attaches the handler, so the handler is wired once
        /// however often the property is read. The same instance is shown each time after that.
        /// </summary>
        UserControls.NewPaymentUserControl PaymentUserControl
        {
            get
            {
                if (paymentUserControl == null)
                {
                    paymentUserControl = new UserControls.NewPaymentUserControl();
                    paymentUserControl.PaymentConfirmed += paymentUserControl_PaymentConfirmed;
                }
                return paymentUserControl;
            }
        }

        UserControls.TileMenuUserControl TileMenuUserControl
        {
            get
            {
                if (tileMenuUserControl == null)
                {
                    // The tile menu is given the form's data set when it is created.
                    tileMenuUserControl = new UserControls.TileMenuUserControl(mainPosDataSet);
                    tileMenuUserControl.TileStyleSelected += tileMenuUserControl_TileStyleSelected;
                }
                return tileMenuUserControl;
            }
        }

        UserControls.DashboardUserControl DashboardUserControl
        {
            get
            {
                if (dashboardUserControl == null)
                    dashboardUserControl = new UserControls.DashboardUserControl();
                return dashboardUserControl;
            }
        }

        UserControls.OpenDayCashUserControl OpenDayCashUserControl
        {
            get
            {
                if (openDayCashUserControl == null)
                {
                    openDayCashUserControl = new UserControls.OpenDayCashUserControl();
                    openDayCashUserControl.OpenDayCashSaved += openDayCashUserControl_OpenDayCashSaved;
                }
                return openDayCashUserControl;
            }
        }

        UserControls.ContactsFilterUserControl ContactsFilterUserControl
        {
            get
            {
                if (contactsFilterUserControl == null)
                {
                    contactsFilterUserControl = new UserControls.ContactsFilterUserControl();
                    contactsFilterUserControl.FilterSelected += contactsFilterUserControl_FilterSelected;
                    contactsFilterUserControl.NewContactRequested += contactsFilterUserControl_NewContactRequested;
                }
                return contactsFilterUserControl;
            }
        }

        UserControls.ContactsFinderUserControl ContactsFinderUserControl
        {
            get
            {
                if (contactsFinderUserControl == null)
                {
                    contactsFinderUserControl = new UserControls.ContactsFinderUserControl();
                    // The finder and both editors send a contact to the same handler, so a contact
                    // reached any of these ways is handled alike.
                    contactsFinderUserControl.ContactSelected += contactEditor_ContactSelected;
                }
                return contactsFinderUserControl;
            }
        }

        UserControls.ContactsEditorUserControlIndividual ContactsEditorUserControlIndividual
        {
            get
            {
                if (contactsEditorUserControlIndividual == null)
                {
                    contactsEditorUserControlIndividual = new UserControls.ContactsEditorUserControlIndividual();
                    contactsEditorUserControlIndividual.ContactSelected += contactEditor_ContactSelected;
                    // The editors also report being closed, which can bring back an existing
                    // contact or step back one screen.
                    contactsEditorUserControlIndividual.EditorClosed += contactEditor_EditorClosed;
                }
                return contactsEditorUserControlIndividual;
            }
        }

        UserControls.ContactsEditorUserControlLegal ContactsEditorUserControlLegal
        {
            get
            {
                if (contactsEditorUserControlLegal == null)
                {
                    contactsEditorUserControlLegal = new UserControls.ContactsEditorUserControlLegal();
                    contactsEditorUserControlLegal.ContactSelected += contactEditor_ContactSelected;
                    contactsEditorUserControlLegal.EditorClosed += contactEditor_EditorClosed;
                }
                return contactsEditorUserControlLegal;
            }
        }

        UserControls.ClientOrdersUserControl ClientOrderUserControl
        {
            get
            {
                if (clientOrderControl == null)
                {
                    clientOrderControl = new UserControls.ClientOrdersUserControl();
                    clientOrderControl.OnOrderScanned += clientOrderControl_OnOrderScanned;
                    // A carrier request returns to the main menu and does nothing else here.
                    clientOrderControl.OnCarrierRequested += (s, e) => ShowFirstUserControl();
                }
                return clientOrderControl;
            }
        }

        UserControls.ReturnProductUserControl ReturnProductUserControl
        {
            get
            {
                if (returnProductUserControl == null)
                    returnProductUserControl = new UserControls.ReturnProductUserControl();
                return returnProductUserControl;
            }
        }

        UserControls.ProductsFinderUserControl ProductsFinderUserControl
        {
            get
            {
                if (productsFinderUserControl == null)
                {
                    productsFinderUserControl = new UserControls.ProductsFinderUserControl();
                    productsFinderUserControl.ProductSelected += productsFinderUserControl_ProductSelected;
                }
                return productsFinderUserControl;
            }
        }

        UserControls.ReceiptSelectionUserControl ReceiptSelectionUserControl
        {
            get
            {
                if (receiptSelectionUserControl == null)
                {
                    receiptSelectionUserControl = new UserControls.ReceiptSelectionUserControl();
                    receiptSelectionUserControl.ReceiptSelected += receiptSelectionUserControl_ReceiptSelected;
                }
                return receiptSelectionUserControl;
            }
        }

        UserControls.ReturnProductReasonsUserControl ReturnProductReasonsUserControl
        {
            get
            {
                if (returnProductReasonsUserControl == null)
                {
                    returnProductReasonsUserControl = new UserControls.ReturnProductReasonsUserControl();
                    // Once the return reasons are given, the totals are recomputed and the main
                    // menu comes back.
                    returnProductReasonsUserControl.ReturnProductReasonSelected += (s, e) =>
                    {
                        ComputeTotals();
                        ShowFirstUserControl();
                    };
                }
                return returnProductReasonsUserControl;
            }
        }

        UserControls.GiftCardSelectorUserControl GiftCardSelectorUserControl
        {
            get
            {
                if (giftCardSelectorUserControl == null)
                {
                    giftCardSelectorUserControl = new UserControls.GiftCardSelectorUserControl();
                    // The gift card picked goes to the voucher settings with the sale's fidelity
                    // card, where its value is set.
                    giftCardSelectorUserControl.GiftCardSelected += (s, e) =>
                    {
                        VoucherSettingsUserControl.SetParameters(e.Voucher, fidelityCard);
                        ShowUserControl(VoucherSettingsUserControl);
                    };
                }
                return giftCardSelectorUserControl;
            }
        }

        UserControls.MoneyMovementsUserControl MoneyMovementsUserControl
        {
            get
            {
                if (moneyMovementsUserControl == null)
                    moneyMovementsUserControl = new UserControls.MoneyMovementsUserControl { Caption = Resources.GeneralMoneyMovements };
                return moneyMovementsUserControl;
            }
        }

        UserControls.ReserveProductUserControl ReserveProductUserControl
        {
            get
            {
                if (reserveProductUserControl == null)
                {
                    reserveProductUserControl = new UserControls.ReserveProductUserControl { Caption = Resources.GeneralReserveFromStock };
                    // The reservation is made from the details typed, then the main menu comes
                    // back.
                    reserveProductUserControl.OnReserveProduct += (s, e) =>
                    {
                        ReserveProducts(e.ClientName, e.Phone, e.Email, e.ExpireTime);
                        ShowFirstUserControl();
                    };
                    // Searching a client opens the contacts filter. currentSelectedAction is still
                    // ActionReserve, set when the reservation began, so OnContactChosen returns to
                    // this screen.
                    reserveProductUserControl.SearchClient += (s, e) =>
                    {
                        ContactsFilterUserControl.SetParameters(Resources.GeneralSelectContact);
                        ShowUserControl(ContactsFilterUserControl);
                    };
                }
                return reserveProductUserControl;
            }
        }
        #endregion

        #region What the screens' events do
        private void ShowPayment()
        {
            // An empty ticket is refused and currentSelectedAction is cleared.
            if (mainPosDataSet.TicketRows.Count == 0)
            {
                Messages.ShowMessageExclamation(Resources.MainPosMessAddProducts);
                currentSelectedAction = ButtonActions.None;
                return;
            }
            // Totals are recomputed first, since totalReceiptNetValue and the rows' flags are read
            // next.
            ComputeTotals();
            // The option is offered when any row still on the ticket has the flag set; deleted
            // rows and a null flag don't count.
            bool allowSendToHealthInsuranceCard = mainPosDataSet.TicketRows.Any(r => r.RowState != DataRowState.Deleted
                && !r.IsNull("AllowSendToHealthInsuranceCard") && r.AllowSendToHealthInsuranceCard);
            // The amount is passed without sign, so a refund of -30 arrives as 30 and ticketType
            // carries the direction. The third flag is true only when CountryCode is "ROU".
            PaymentUserControl.SetParameters(Math.Abs(totalReceiptNetValue), contact, PosApp.CountryCode == "ROU", invoiceClientInfoData != null, allowSendToHealthInsuranceCard, saleOrder, ticketType);
            // A refund shows only the refund payment methods, plus the custom payments.
            if (ticketType == TicketType.Refund)
            {
                PaymentUserControl.HideAllPayments();
                PaymentUserControl.ShowPaymentMethod(PaymentVisibility.Refunds);
                PaymentUserControl.ViewCustomPayments = true;
            }
            // The customer display shows the signed total, unlike the amount given to the payment
            // screen.
            PosApp.ShowMessageOnDisplay(Resources.GeneralTotal + " " + PosApp.CurrencyId, totalReceiptNetValue);
            ShowKeyboardDisplay = true;
            ShowAcceptCancelUserControl = false;
            panelControlKeyboard.Visible = true;
            ShowUserControl(PaymentUserControl);
        }

        private void ShowFidelityPoints()
        {
            // The sale needs a contact with a fidelity card; otherwise a message is shown and
            // currentSelectedAction is cleared.
            if (contact?.FidelityCard == null)
            {
                Messages.ShowMessageExclamation(Resources.GeneralSelectContact);
                currentSelectedAction = ButtonActions.None;
                return;
            }
            CardInfo cardInfo = GetFidelityCardInfo(contact.FidelityCard.FidelityCardCode);
            // When no card information comes back, nothing more happens and currentSelectedAction
            // keeps FidelityPoints.
            if (cardInfo == null)
                return;
            // The points already spent on this sale are passed so the screen can take them into
            // account.
            FidelityPointsUserControl.SetParameters(contact, cardInfo.AvailablePointsAmount, usedFidelityPoints, cardInfo);
            ShowUserControl(FidelityPointsUserControl);
        }

        /// <summary>
        /// Points are spent as a discount on the receipt (with the points discount cause), or, for
        /// a rule of a voucher generator, as a voucher of the amount.
        /// </summary>
        private void fidelityPointsUserControl_FidelityPointsAmountSelected(object sender, FidelityPointsAmountSelectedEventArgs e)
        {
            try
            {
                if (e.VoucherGeneratorId != null)
                {
                    Voucher voucher = Voucher.CreateVoucherByGeneratorId(e.VoucherGeneratorId.Value);
                    // The voucher's initial amount and its amount are both the value of the points
                    // spent.
                    voucher.InitialAmount = voucher.Amount = e.Amount;
                    voucher.FidelityCard = contact?.FidelityCard;
                    ProcessVoucherBarcode(voucher);
                }
                else
                {
                    // Without a voucher generator, the points become a receipt discount (RowId 0)
                    // with the points cause, and the points used are stored on it.
                    MainPosDataSet.TicketRowManualDiscountsRow discount = mainPosDataSet.TicketRowManualDiscounts.NewTicketRowManualDiscountsRow();
                    discount.RowId = 0;
                    discount.DiscountCauseId = PosApp.PointsDiscountCauseId;
                    discount.DiscountCauseName = Resources.GeneralPoints;
                    discount.DiscountValue = e.Amount;
                    discount.FidelityCardUsedPoints = e.PointsUsed;
                    mainPosDataSet.TicketRowManualDiscounts.Rows.Add(discount);
                    ComputeTotals();
                }
                // The points spent add up over several uses on the same sale, whichever branch
                // ran.
                usedFidelityPoints += e.PointsUsed;
                ShowFirstUserControl();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void salesmanUserControl_SalesmanSelected(object sender, SalesmanSelectedEventArgs e)
        {
            // The salesman goes on the selected row when there is one, and is remembered for the
            // next rows either way.
            if (selectedTicketRow != null)
                selectedTicketRow.SalesmanId = e.SalesmanId;
            lastsalesmanId = e.SalesmanId;
            ShowFirstUserControl();
        }

        /// <summary>A gift card is sold by the salesman picked: the card is chosen next, then its value.</summary>
        private void salesmanUserControl_SalesmanSelectedForGiftCard(object sender, SalesmanSelectedForGiftCardEventArgs e)
        {
            // The salesman is kept on the voucher settings screen until the voucher is confirmed,
            // where it is cleared.
            VoucherSettingsUserControl.salesmanUserId = e.SalesmanId;
            GiftCardSelectorUserControl.SetParameters();
            ShowUserControl(GiftCardSelectorUserControl);
        }

        private void voucherSettingsUserControl_OnConfirm(object sender, OnConfirmVoucherSettingsEventArgs e)
        {
            try
            {
                // Confirming without a voucher only clears the salesman and returns to the main
                // menu.
                if (e.currentVoucher != null)
                    ProcessVoucherBarcode(e.currentVoucher);
                VoucherSettingsUserControl.salesmanUserId = null;
                ShowFirstUserControl();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>A product tile goes on the ticket; a voucher tile asks for the voucher's value first.</summary>
        private void tileMenuUserControl_TileStyleSelected(object sender, UserControls.TileMenuUserControl.TileStyleSelectedEventArgs e)
        {
            // A tile with a voucher asks its value first; any other tile adds its barcode, and a
            // failure has already shown its message.
            if (e.Voucher != null)
            {
                VoucherSettingsUserControl.SetParameters(e.Voucher, fidelityCard);
                ShowUserControl(VoucherSettingsUserControl);
            }
            else
                AddProductByBarcode(e.Barcode);
        }

        private void productsFinderUserControl_ProductSelected(object sender, ProductSelectedEventArgs e)
        {
            ProductDetailsUserControl.SetParameters(e.ProductId);
            ShowUserControl(ProductDetailsUserControl);
        }

        /// <summary>OK on a product's details puts the style on the ticket, unless they were opened only to be seen.</summary>
        private void productDetailsUserControl_StylesSelected(object sender, StylesSelectedEventArgs e)
        {
            // Opened with ViewProductDetails, OK only closes. Otherwise the style is added, and if
            // that fails the details stay shown.
            if (currentSelectedAction != ButtonActions.ViewProductDetails && !AddProductByBarcode(e.Barcode))
                return;
            ShowFirstUserControl();
        }

        private void productDetailsUserControl_FocusedStyleChanged(object sender, StylesSelectedEventArgs e)
        {
            // A null caption clears the status text.
            barStaticItemStatus.Caption = e.Caption ?? "";
        }

        private bool AddProductByBarcode(string barcode)
        {
            try
            {
                // An order loaded onto the ticket takes new products only when its
                // PosAllowAddProducts is set; null counts as not allowed.
                if (orderHeaderRow != null && (orderHeaderRow.IsPosAllowAddProductsNull() || !orderHeaderRow.PosAllowAddProducts))
                {
                    Messages.ShowMessageExclamation(Resources.MainPosMessAddProducts);
                    return false;
                }
                MainPosDataSet.ProductSellingInfoRow productInfoRow = RetrieveProductInformation(barcode);
                // A barcode with no selling information is refused with a message, and false goes
                // back to the caller.
                if (productInfoRow == null)
                {
                    Messages.ShowMessageExclamation(Resources.MainPosFormNoExistingVariants);
                    return false;
                }
                // A lot is asked for, when the product needs one, before the row is processed.
                if (ShouldRequestLot(productInfoRow))
                    TryRequestLot(productInfoRow.ProductId);
                ProcessProductRow(productInfoRow);
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
                return false;
            }
        }

        private void suspendedReceiptsUserControl_SuspendReceipt(object sender, EventArgs e)
        {
            // Once the receipt is suspended, the ticket is cleared for a new sale.
            StartNewSale();
            ShowFirstUserControl();
        }

        private void suspendedReceiptsUserControl_ResumeReceipt(object sender, EventArgs e)
        {
            // A resumed receipt's rows are already on the ticket; its totals are recomputed.
            ComputeTotals();
            ShowFirstUserControl();
        }

        /// <summary>The receipt picked for a return: its rows come on the ticket as returns, then the reasons are asked.</summary>
        private void receiptSelectionUserControl_ReceiptSelected(object sender, ReceiptSelectedEventArgs e)
        {
            try
            {
                // Any other action that opened this screen prints a copy of the receipt picked,
                // and the return steps are skipped.
                if (currentSelectedAction != ButtonActions.ReturnProduct)
                {
                    PrintReceiptCopy(e, currentSelectedAction);
                    return;
                }
                DataRow receipt = PosApp.GetReceipt(e.ReceiptId.ToString());
                // A receipt that isn't found, or has no barcode, can't be returned.
                if (receipt == null || receipt["ReceiptBarcode"] == DBNull.Value)
                {
                    Messages.ShowMessageExclamation(Resources.MainPosFormBarcodeNotValid);
                    return;
                }
                // A receipt without a Z report number needs AskReferenceReceipt to succeed; if it
                // doesn't, nothing is added.
                if (receipt["ZReportNumber"] == DBNull.Value && !AskReferenceReceipt())
                    return;
                ProcessReceiptBarcode((string)receipt["ReceiptBarcode"]);
                // Only return rows without a reason are asked about, so rows already given a
                // reason aren't asked again.
                List<MainPosDataSet.TicketRowsRow> returnedRows = mainPosDataSet.TicketRows.Where(r => r.RowState != DataRowState.Deleted
                    && r.RowTypeId == (int)TicketRowTypeId.ProductReturn && r.IsReturnProductReasonIdNull()).ToList();
                // With no rows to ask about, the main menu comes back.
                if (returnedRows.Count == 0)
                {
                    ShowFirstUserControl();
                    return;
                }
                ReturnProductReasonsUserControl.SetParameters(returnedRows, false, true);
                ShowUserControl(ReturnProductReasonsUserControl);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        // The reservation being loaded through the client order screen, kept for the sale it becomes.
        private SaleOrder reservationToLoad;

        private void viewReservationsUserControl_LoadOrder(object sender, EventArgs e)
        {
            // The reservation is kept so the order scanned next can be matched to it by OrderId.
            reservationToLoad = ViewReservationsUserControl.GetCurrentSaleOrder();
            ClientOrderUserControl.SetParameters(Convert.ToString(ViewReservationsUserControl.CurrentReservation["Barcode"]), 0);
            ShowUserControl(ClientOrderUserControl);
        }

        private void viewReservationsUserControl_NewReservation(object sender, EventArgs e)
        {
            // A reservation needs products on the ticket.
            if (mainPosDataSet.TicketRows.Count == 0)
            {
                Messages.ShowMessageExclamation(Resources.MainPosMessAddProducts);
                return;
            }
            // This action routes the contact picked later back to the reservation screen.
            currentSelectedAction = ButtonActions.ActionReserve;
            ReserveProductUserControl.SetParameters(contact);
            ShowUserControl(ReserveProductUserControl);
        }

        /// <summary>
        /// The order scanned becomes the sale: an advance action is paid as an advance, any other
        /// action puts the order's receipt rows on a new ticket and goes to the payment.
        /// </summary>
        private void clientOrderControl_OnOrderScanned(object sender, UserControls.ClientOrdersUserControl.OnOrderScannedEventArgs e)
        {
            try
            {
                ReservationsDataSet order = e.ReservationsDataSet;
                // An order without a header or an action is ignored, and the ticket is kept.
                if (order.OrderHeaders.Count == 0 || order.OrderActions.Count == 0)
                    return;
                // The current ticket is cleared before the order's header and action are taken.
                StartNewSale();
                orderHeaderRow = order.OrderHeaders[0];
                orderActionRow = order.OrderActions[0];
                // An action of type "RA1" is paid as an advance, and no rows are added to the
                // ticket.
                if (orderActionRow.ActionType == "RA1")
                {
                    PayAdvance(new SaleOrder
                    {
                        OrderId = orderHeaderRow.OrderId,
                        ClientName = orderHeaderRow.ClientName,
                        OrderDate = orderHeaderRow.CreateTime,
                        ModifyTime = orderHeaderRow.ModifyTime,
                        TotalOrderValue = orderHeaderRow.NetValueVatIncluded,
                        AdvanceRequiredValue = orderActionRow.Amount,
                        AdvancePayedValue = orderHeaderRow.IsAdvancePayedValueNull() ? 0 : orderHeaderRow.AdvancePayedValue
                    });
                    return;
                }
                // Only rows whose PrintType is "F" go on the ticket, each with the order's
                // discounts and action.
                foreach (ReservationsDataSet.OrderRowsRow row in order.OrderRows)
                    if (row.PrintType == "F")
                        CreateNewTicketRow(row, order.OrderDiscounts, orderActionRow);
                // The reservation kept becomes the sale's order only when it is the order scanned.
                // It is cleared either way, so a later scan can't use it.
                saleOrder = reservationToLoad != null && reservationToLoad.OrderId == orderHeaderRow.OrderId ? reservationToLoad : null;
                reservationToLoad = null;
                ComputeTotals();
                // Payment goes through the dispatcher, so currentSelectedAction becomes Payment as
                // with a tap.
                ActionMenuButtonPressed(ButtonActions.Payment);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        private void openDayCashUserControl_OpenDayCashSaved(object sender, EventArgs e)
        {
            ShowFirstUserControl();
        }

        private void contactsFilterUserControl_FilterSelected(object sender, EventArgs e)
        {
            ContactsFinderUserControl.SetParameters();
            ShowUserControl(ContactsFinderUserControl);
        }

        private void contactsFilterUserControl_NewContactRequested(object sender, EventArgs e)
        {
            // A new contact starts in the individual editor, with the keypad panel hidden.
            ContactsEditorUserControlIndividual.SetParameters();
            ShowIndividualPersonEditorUserControl();
        }

        private void contactEditor_ContactSelected(object sender, ContactSelectedEventArgs e)
        {
            // A missing contact reaches OnContactChosen as null, which returns to the main menu.
            OnContactChosen(e?.Contact);
        }

        /// <summary>An editor left with an existing contact found gives that contact; otherwise the screen before comes back.</summary>
        private void contactEditor_EditorClosed(object sender, ContactSelectedEventArgs e)
        {
            if (e?.Contact != null)
                OnContactChosen(e.Contact);
            else
                ShowPreviousUserControl();
        }

        /// <summary>
        /// The contact found, picked or saved: for a reservation it goes back to the reservation;
        /// otherwise it becomes the client of the sale, and a client order waiting for its client is
        /// created.
        /// </summary>
        private void OnContactChosen(Contact chosenContact)
        {
            try
            {
                // No contact means nothing changes on the sale.
                if (chosenContact == null)
                {
                    ShowFirstUserControl();
                    return;
                }
                if (currentSelectedAction == ButtonActions.ActionReserve)
                {
                    // The reservation is made for the sale's client.
                    ProcessContact(chosenContact);
                    ReserveProductUserControl.SetParameters(chosenContact);
                    ShowUserControl(ReserveProductUserControl);
                    return;
                }
                // A contact for the invoice goes to the invoice screen; the client of the sale is
                // not changed.
                if (currentSelectedAction == ButtonActions.SelectInvoiceContact)
                {
                    InvoiceContactUserControl.SetParameters(chosenContact);
                    ShowUserControl(InvoiceContactUserControl);
                    return;
                }
                // The contact becomes the sale's client and the main menu comes back. Then a
                // client order waiting for a client is created with it.
                ProcessContact(chosenContact);
                ShowFirstUserControl();
                if (clientOrderArgs != null)
                {
                    // The contact is set explicitly before the order is created, and
                    // clientOrderArgs is cleared so the order is made once.
                    contact = chosenContact;
                    CreateOrderForSelectedContact();
                    clientOrderArgs = null;
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }
        #endregion

        #region Commit of a paid sale
        private void paymentUserControl_PaymentConfirmed(object sender, PaymentConfirmedEventArgs e)
        {
            // A confirmation that arrives while a commit is still running is ignored.
            if (operationPending)
                return;
            operationPending = true;
            try
            {
                CommitSale(e);
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
            finally
            {
                // The flag is cleared even after a failure. A failed commit leaves the ticket as
                // it was, since StartNewSale comes at its end.
                operationPending = false;
            }
        }

        /// <summary>
        /// Vouchers and gift cards are made on the store server first; the receipt is printed next,
        /// since the sale keeps the printer's receipt number, Z report and serial number; the work
        /// tables and the sale are then saved in one transaction. The slips, the order and the
        /// reservation follow, and a new sale starts.
        /// </summary>
        private void CommitSale(PaymentConfirmedEventArgs e)
        {
            // The payment data, the change, the receipt id and the sign are stored in fields that
            // SaveInfo and the print requests read.
            paymentDataSet = e.PaymentDataSet;
            changeValue = e.RestValue;
            newReceiptId = Guid.NewGuid();
            // The sign is -1 for a refund, a returned advance or a negative total. For example, a
            // Receipt with a total of -5 still gets -1.
            transactionSign = ticketType == TicketType.Refund || ticketType == TicketType.ReturnAdvance || totalReceiptNetValue < 0 ? -1 : 1;

            // The vouchers the payment took or gave count too, as their movements are written there.
            if (IsStoreServerConnectionRequired(financialVouchersList.Union(PaymentVouchers().Select(p => p.Item1)).ToList()))
                ExecuteStoreServerDatabaseOperations(financialVouchersList);

            // Only a Receipt, a Refund or a ChangeVoucherToMoney ticket prints here, and only with
            // a connected printer and canAllowReceiptToBeIssued set.
            if (PosApp.IsPrinterConnected && canAllowReceiptToBeIssued)
            {
                if (ticketType == TicketType.Receipt || ticketType == TicketType.Refund)
                    PrintReceipt();
                else if (ticketType == TicketType.ChangeVoucherToMoney)
                    PrintChangeVoucherToMoneyTicket();
            }
            // The fiscal server registers the receipt printed; SaveInfo saves its answer.
            if (PosApp.IsFiscalServerConnected && canAllowReceiptToBeIssued && (ticketType == TicketType.Receipt || ticketType == TicketType.Refund))
                fiscalServerTransactionResult = PosApp.RegisterOnFiscalServer(NewReceiptInfo(), NewReceiptPrintRequest());

            // A loyalty service's card books its points now; a receipt the service refused is left,
            // as one of the program's own cards is, to the fidelity export after the commit.
            if (fidelityCard != null && PosApp.CanRetryFidelityOperations(fidelityCard.FidelityCardCode))
                unableToUpdateFidelityPoints = !BookFidelityPoints();

            Reports.IposInvoiceReport invoice = null;
            // An exception before Commit leaves nothing of the sale saved, since closing the
            // connection rolls the open transaction back.
            using (SqlConnection connection = new SqlConnection(PosApp.LocalConnectionString))
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                SaveInfo(e.RestValue, connection, transaction, e.AllowSentToHealthEnsuranceCard);
                // The signature is written in the same transaction as the sale, so both are saved
                // together or not at all.
                if (PosApp.EnableTransactionsSigning)
                    TrySignReceipt(newReceiptId.Value, connection, transaction);
                // The invoice asked for the sale's client (SelectInvoiceContact) is numbered with it.
                if (e.PrintInvoice)
                {
                    invoice = new Reports.IposInvoiceReport(connection, transaction, newReceiptId.Value, saleOrder);
                    invoice.FillReportDasource();
                    // The invoice is read and saved inside the transaction, then printed and
                    // disposed after the commit.
                    invoice.SaveInvoiceIfNew();
                }
                transaction.Commit();
            }
            if (invoice != null)
                using (invoice)
                    invoice.Print();
            LogHandling.LogMessageToDisk(string.Format("Sale {0} saved, change {1:N2}", newReceiptId, e.RestValue));
            // The fidelity export runs for every sale with a card, whether or not the booking
            // above ran.
            if (fidelityCard != null)
                FidelityExporter.ExportFidelityPoints();

            if (PosApp.IsPrinterConnected)
            {
                // The return, voucher and gift card slips print only with a connected printer.
                TryPrintReturnProductNonFiscalInfo();
                TryPrintFinancialVouchers();
                TryPrintGiftCards();
            }
            // These follow-up steps run after the sale is saved, so their failure can't undo it.
            TryMarkOrderActionAsProcessed();
            TryNotifyFinishedReceipt();
            TryUseReservation();
            TryActivateGiftCards();
            TrySendNotification();
            // The change is shown on the customer display only when there is some.
            if (e.RestValue > 0)
                PosApp.ShowMessageOnDisplay(Resources.MainPosFormPrintTiketChange, e.RestValue);
            // The courtesy receipt asked at the payment is printed as View Sales prints one.
            if (e.PrintCourtesy)
                PrintReceiptCopy(new ReceiptSelectedEventArgs(PosApp.CashRegister, DateTime.Now, nextReceiptNumber, newReceiptId.Value, null, contact, transactionSign, null, null, null),
                    ButtonActions.ActionCourtesyReceipt);

            // The ticket is cleared and the main menu comes back for the next sale.
            StartNewSale();
            ShowFirstUserControl();
        }

        private void PrintReceipt()
        {
            // A refund goes through the printer's refund ticket; every other type through the
            // plain receipt.
            ReceiptPrintRequest request = NewReceiptPrintRequest();
            if (ticketType == TicketType.Refund)
                PosApp.basicFiscalPrinter.PrintRefundTicket(request);
            else
                PosApp.basicFiscalPrinter.PrintReceipt(request);
        }

        /// <summary>What the sale's receipt prints.</summary>
        private ReceiptPrintRequest NewReceiptPrintRequest()
        {
            // Also sent to the fiscal server. The promotion messages are copied into a new list,
            // so the request doesn't share the form's list.
            return new ReceiptPrintRequest
            {
                MainPosDataSet = mainPosDataSet,
                PaymentDataSet = paymentDataSet,
                ReceiptDiscountsByFiscalDepartments = receiptDiscountsByFiscalDepartments,
                TrailerMessages = new List<string>(receiptPromoMessage),
                LotteryCode = PaymentUserControl.LotteryCode,
                FiscalReceiptType = PaymentUserControl.EReceiptDocType,
                ZReportNumber = receiptZReportNumber,
                FiscalPrinterSN = receiptFiscalPrinterSN,
                ReturnProductTicketNumber = referenceReceiptNumber,
                ReturnProductTicketDate = receiptDate
            };
        }

        /// <summary>The sale's receipt as the fiscal server registers it: its type, numbers and total.</summary>
        private MainPosDataSet.ReceiptsInfoRow NewReceiptInfo()
        {
            // The row comes from a new, separate data set and is never added to any table, so the
            // form's ReceiptsInfo is left unchanged.
            MainPosDataSet.ReceiptsInfoRow receipt = new MainPosDataSet().ReceiptsInfo.NewReceiptsInfoRow();
            receipt.ReceiptId = newReceiptId.Value;
            // A Refund gets "Reso"; every other ticket type gets "Vendita".
            receipt.ReceiptType = ticketType == TicketType.Refund ? "Reso" : "Vendita";
            receipt.ReceiptNumber = nextReceiptNumber;
            receipt.ReceiptFiscalNumber = Convert.ToInt32(GetReceiptFiscalNumber());
            // Without a connected printer, the Z report number is 0.
            receipt.ZReportNumber = PosApp.IsPrinterConnected ? Convert.ToInt32(PosApp.basicFiscalPrinter.ZReportNumber) : 0;
            receipt.TotalAmount = totalReceiptNetValue;
            return receipt;
        }
        #endregion

        #region Manual money movements (MoneyMovementsUserControl)
        /// <summary>Records the movement typed: a cash in goes from the safe to the drawer, any other movement leaves the drawer.</summary>
        public void GenerateManualMoneyMovement(MoneyMovementsDataSetDataSet.POSMoneyMovementsGetMovementTypesRow movementType, int moneyMovementTypeId)
        {
            // The movement type's code is read from the remote database by its id.
            SqlCommand command = new SqlCommand("SELECT Code FROM MoneyMovementTypes WHERE MoneyMovementTypeId = @MoneyMovementTypeId", new SqlConnection(PosApp.RemoteConnectionString));
            command.Parameters.AddWithValue("@MoneyMovementTypeId", moneyMovementTypeId);
            string code = Convert.ToString(DatabaseOperations.SqlExecuteScalar(command));
            bool cashIn = code == "CHIN";
            // A cash in moves from SAFE to DRAWER. Any other code moves from DRAWER with no
            // destination account. A null note is stored as null.
            CashMovements.Save(code, (cashIn ? PosApp.AccountTypes.SAFE : PosApp.AccountTypes.DRAWER).ToString(), cashIn ? PosApp.AccountTypes.DRAWER.ToString() : null,
                movementType.Amount, null, movementType.PosPaymentTypeId, movementType.IsNull("Notes") ? null : movementType.Notes);
        }

        /// <summary>Prints the movement as a non-fiscal slip, with a line for the signature.</summary>
        public void PrintManualMoneyMovement(string title, string movementType, string paymentType, decimal amount, string notes)
        {
            // Without a connected printer, nothing is printed and no message is shown.
            if (!PosApp.IsPrinterConnected)
                return;
            try
            {
                BasicFiscalPrinter printer = PosApp.basicFiscalPrinter;
                // The slip is opened here and closed after the signature line; any exception in
                // between is reported below.
                printer.BeginNonFiscal();
                printer.PrintNonFiscalMessage(title, 2);
                printer.PrintNonFiscalMessage(string.Format("{0} {1} / {2}", Resources.MainPosFormPrintNonFiscalStoreCashRegister, PosApp.StoreName, PosApp.CashRegister), 1);
                printer.PrintNonFiscalMessage(string.Format("{0} {1}", Resources.MainPosFormPrintNonFiscalMessageCashier, PosApp.User.UserName), 1);
                printer.PrintNonFiscalMessage(DateTime.Now.ToString("dd/MM/yyyy HH:mm"), 1);
                printer.PrintNonFiscalMessage(movementType, 1);
                printer.PrintNonFiscalMessage(string.Format("{0}: {1:N2} {2}", paymentType, amount, PosApp.CurrencyId), 2);
                if (!string.IsNullOrEmpty(notes))
                    printer.PrintNonFiscalMessage(notes, 1);
                // A blank line leaves room before the signature line.
                printer.PrintNonFiscalMessage("", 1);
                printer.PrintNonFiscalMessage(Resources.MainPosFormPrintNonFiscalMessageSignature, 1);
                printer.EndNonFiscal();
            }
            catch (Exception ex)
            {
                // A printing failure is shown with its own message and not passed on, so the
                // movement stays recorded.
                ErrorHandling.HandleException(ex, Resources.MainPosFormPrintingMoneyMovementFailedMessage);
            }
        }
        #endregion

        #region Window
        /// <summary>The receipt keeps a little more than half of the window, the screens the rest.</summary>
        private void ResizeControls()
        {
            // Only a splitter wider than 100 is resized. For example, a width of 1000 gives 550;
            // integer division makes 1001 give 550 too.
            if (splitContainerControl1 != null && splitContainerControl1.Width > 100)
                splitContainerControl1.SplitterDistance = splitContainerControl1.Width * 11 / 20;
        }

        private void ActivateBarcodeReader()
        {
            // The barcode box is skipped when it doesn't exist or can't take focus, for example
            // while it is hidden.
            if (tbBarcode == null || !tbBarcode.CanFocus)
                return;
            tbBarcode.Focus();
            tbBarcode.SelectAll();
        }

        private System.Windows.Forms.Timer fidelityTimer;

        /// <summary>
        /// With a loyalty service (Payback, HWS, web), the points of the sale's card are read again
        /// every timerSearchMobileBarcodeInterval, since the service may change them meanwhile.
        /// </summary>
        private void InitializeFidelityTimer()
        {
            // The timer is created once; a later call leaves the running timer as it is.
            if (fidelityTimer != null)
                return;
            fidelityTimer = new System.Windows.Forms.Timer { Interval = timerSearchMobileBarcodeInterval };
            // A Windows Forms timer raises Tick on the window's thread, so the points box can be
            // set directly.
            fidelityTimer.Tick += (s, e) => RefreshFidelityCardPoints();
            fidelityTimer.Start();
        }

        private void RefreshFidelityCardPoints()
        {
            // The sale's card comes before the contact's; with neither, nothing is read.
            FidelityCard card = fidelityCard ?? contact?.FidelityCard;
            if (card == null)
                return;
            try
            {
                // An engine is created for each read and disposed after it.
                using (FidelityEngine fidelityEngine = FidelityEngine.CreateFidelityEngine(card.FidelityCardCode))
                {
                    FidelityResponse response = fidelityEngine.GetCardInfo(card.FidelityCardCode);
                    // The points box changes only on an answer without an error; otherwise it
                    // keeps its last value.
                    if (response.Error == null && response.CardInfo != null)
                        textEditCardPoints.Text = response.CardInfo.AvailablePointsAmount.ToString();
                }
            }
            catch (Exception ex)
            {
                // A failed read is only logged, so a service that can't be reached raises no
                // message box at every tick.
                LogHandling.LogMessageToDisk("Fidelity card points not read again: " + ex.Message);
            }
        }
        #endregion
    }
}
