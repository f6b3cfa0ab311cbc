/*
 * Builds every button of every menu level once, in one flow panel, from the static menus table,
 * and then only toggles their visibility. That table drives all three steps: creating the buttons,
 * choosing which are visible (ShowMenu), and deciding on a click whether to open a level or report
 * an action. Each button carries its action in Tag, which ShowMenu and button_Click read back. The
 * constructor must add the buttons before its first ShowMenu call, since ShowMenu only hides or
 * shows buttons that already exist.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using NorvoVik.Properties;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// The main window's menu: a button for each action, the actions grouped in submenus. An action
    /// button raises ButtonPressed with its action; a submenu button shows its submenu, and Back the
    /// main level again.
    /// </summary>
    public partial class MainMenuUserControl : BaseUserControl
    {
        /// <summary>
        /// Raised only for buttons whose action is not a key of menus, so a subscriber never
        /// receives the submenu actions.
        /// </summary>
        public event ButtonPressedEventHandler ButtonPressed;

        /// <summary>The buttons of each level; ButtonActions.None is the main level.</summary>
        private static readonly Dictionary<ButtonActions, ButtonActions[]> menus = new Dictionary<ButtonActions, ButtonActions[]>
        {
            [ButtonActions.None] = new[] { ButtonActions.ProductSubmenu, ButtonActions.DiscountSubmenu, ButtonActions.ClientSubmenu,
                ButtonActions.SalesSubmenu, ButtonActions.UtilityActions, ButtonActions.FinanceActions, ButtonActions.Suspend,
                ButtonActions.Resume, ButtonActions.CancelAll, ButtonActions.Payment },
            [ButtonActions.ProductSubmenu] = new[] { ButtonActions.SearchForProduct, ButtonActions.ChangeQuantity, ButtonActions.ChangeSalesman,
                ButtonActions.ChangeVat, ButtonActions.ActionAddRowNote, ButtonActions.DeleteRow, ButtonActions.ReturnProduct,
                ButtonActions.DefectiveProduct, ButtonActions.GiftCard, ButtonActions.ViewStock, ButtonActions.ActionReserve,
                ButtonActions.ActionLostSales, ButtonActions.ActionProductsContainer },
            [ButtonActions.DiscountSubmenu] = new[] { ButtonActions.ChangeRowDiscount, ButtonActions.ChangeRowPrice, ButtonActions.TicketDiscount,
                ButtonActions.TicketPrice, ButtonActions.FidelityPoints },
            [ButtonActions.ClientSubmenu] = new[] { ButtonActions.SearchClient, ButtonActions.SelectInvoiceContact, ButtonActions.SelectTaxFreeInvoiceContact,
                ButtonActions.ScanPaybackCard, ButtonActions.ActionScanClientOrder, ButtonActions.ActionViewReservations },
            [ButtonActions.SalesSubmenu] = new[] { ButtonActions.ViewSalesPerReceipt, ButtonActions.ViewDailySalesPerProduct,
                ButtonActions.ActionReprintOldReceipt, ButtonActions.ActionCourtesyReceipt },
            [ButtonActions.UtilityActions] = new[] { ButtonActions.ActionOpenCashDrawer, ButtonActions.ActionStoreExpenses,
                ButtonActions.ModifyVoucherSettings },
            [ButtonActions.FinanceActions] = new[] { ButtonActions.ActionCashIn, ButtonActions.ActionCashOut, ButtonActions.CreateManualMoneyMovement,
                ButtonActions.ActionBankDeposit, ButtonActions.OperatorClosure, ButtonActions.ActionPrintJournal, ButtonActions.ActionCloseDay },
        };

        /// <summary>
        /// Each action listed in any level gets exactly one button. The buttons of hidden levels
        /// stay in the panel, and the flow layout skips invisible controls so the visible ones pack
        /// together.
        /// </summary>
        public MainMenuUserControl()
        {
            InitializeComponent();
            Caption = Resources.MainManuUserControl_tileItemElement1_Text;
            sbBack.Text = Resources.MainPosForm_simpleButtonBack_Text;
            foreach (ButtonActions[] menu in menus.Values)
            {
                foreach (ButtonActions action in menu)
                {
                    // Tag holds the action that ShowMenu and button_Click cast back to
                    // ButtonActions. The Name is "sb" plus the enum name, e.g. "sbPayment".
                    SimpleButton button = new SimpleButton { Name = "sb" + action, Text = GetCaption(action), Tag = action, Width = 140, Height = 70 };
                    button.Click += button_Click;
                    flowLayoutPanelButtons.Controls.Add(button);
                }
            }
            // Without this call every button of every level would show at once, because new
            // controls start visible. It also hides Back on the main level.
            ShowMenu(ButtonActions.None);
        }

        /// <summary>
        /// Maps each action to its localized caption from Resources. The first ten cases label the
        /// main level's buttons and the rest label the submenu entries.
        /// </summary>
        private static string GetCaption(ButtonActions action)
        {
            switch (action)
            {
                case ButtonActions.ProductSubmenu: return Resources.GeneralProducts;
                case ButtonActions.DiscountSubmenu: return Resources.MainMenuPriceDiscount;
                case ButtonActions.ClientSubmenu: return Resources.GeneralClient;
                case ButtonActions.SalesSubmenu: return Resources.MainMenuViewSales;
                case ButtonActions.UtilityActions: return Resources.MainMenuActions;
                case ButtonActions.FinanceActions: return Resources.MainMenuFiscalActions;
                case ButtonActions.Suspend: return Resources.MainMenuUserControlSuspend;
                case ButtonActions.Resume: return Resources.MainMenuUserControlResume;
                case ButtonActions.CancelAll: return Resources.MainMenuCancelAll;
                case ButtonActions.Payment: return Resources.MainMenuPayment;
                case ButtonActions.SearchForProduct: return Resources.MainMenuSearchProducts;
                case ButtonActions.ChangeQuantity: return Resources.GeneralQuantity;
                case ButtonActions.ChangeSalesman: return Resources.GeneralSalesman;
                case ButtonActions.ChangeVat: return Resources.GeneralVatRate;
                case ButtonActions.ActionAddRowNote: return Resources.GeneralNotes;
                case ButtonActions.DeleteRow: return Resources.MainMenuCancelRow;
                case ButtonActions.ReturnProduct: return Resources.MainMenuChangeProduct;
                case ButtonActions.DefectiveProduct: return Resources.MainMenuDefectiveProduct;
                case ButtonActions.GiftCard: return Resources.MainMenuGiftCard;
                case ButtonActions.ViewStock: return Resources.MainMenuUserControlViewStock;
                case ButtonActions.ActionReserve: return Resources.GeneralReserveFromStock;
                case ButtonActions.ActionLostSales: return Resources.MainMenuUserControlLostSale;
                case ButtonActions.ActionProductsContainer: return Resources.GeneralContainerType;
                case ButtonActions.ChangeRowDiscount: return Resources.GeneralDiscount;
                case ButtonActions.ChangeRowPrice: return Resources.SubMenuDiscountProductPrice;
                case ButtonActions.TicketDiscount: return Resources.GeneralTotalDiscount;
                case ButtonActions.TicketPrice: return Resources.GeneralTicketTotal;
                case ButtonActions.FidelityPoints: return Resources.GeneralPoints;
                case ButtonActions.SearchClient: return Resources.ClientsFinderMessage1;
                case ButtonActions.SelectInvoiceContact: return Resources.GeneralInvoice;
                case ButtonActions.SelectTaxFreeInvoiceContact: return Resources.MainMenuUserControlTaxFree;
                case ButtonActions.ScanPaybackCard: return Resources.MainMenuUserControlPayback;
                case ButtonActions.ActionScanClientOrder: return Resources.MainMenuUserControlClientOrder;
                case ButtonActions.ActionViewReservations: return Resources.MainMenuOrderList;
                case ButtonActions.ViewSalesPerReceipt: return Resources.MainMenuViewSalesReceipt;
                case ButtonActions.ViewDailySalesPerProduct: return Resources.MainMenuViewDailySales;
                case ButtonActions.ActionReprintOldReceipt: return Resources.GeneralReprint;
                case ButtonActions.ActionCourtesyReceipt: return Resources.MainMenuUserControlCourtesyReceipt;
                case ButtonActions.ActionOpenCashDrawer: return Resources.GeneralOpenDrawer;
                case ButtonActions.ActionStoreExpenses: return Resources.SubMenuOtherActionsStoreExpenses;
                case ButtonActions.ModifyVoucherSettings: return Resources.VoucherSettingsFormText;
                case ButtonActions.ActionCashIn: return Resources.MainMenuUserControlCashPayment;
                case ButtonActions.ActionCashOut: return Resources.MainMenuUserControlCashWithdrawal;
                case ButtonActions.CreateManualMoneyMovement: return Resources.GeneralMoneyMovements;
                case ButtonActions.ActionBankDeposit: return Resources.GeneralBankDeposits;
                case ButtonActions.OperatorClosure: return Resources.GeneralOperatorClosure;
                case ButtonActions.ActionPrintJournal: return Resources.MainMenuUserControlPrintJournal;
                case ButtonActions.ActionCloseDay: return Resources.GeneralCloseFiscalDay;
                // Every action now in menus has its own case; an action added to menus without one
                // shows its enum identifier as its text.
                default: return action.ToString();
            }
        }

        /// <summary>Shows the buttons of a submenu, or of the main level for ButtonActions.None.</summary>
        public void ShowMenu(ButtonActions menu)
        {
            // Assumes the panel holds only the SimpleButtons built in the constructor, each with a
            // ButtonActions Tag. menus[menu] throws KeyNotFoundException for an action that is not
            // a key, so only None and the six submenu keys are valid arguments. For example,
            // ShowMenu(ButtonActions.DiscountSubmenu) leaves exactly its five buttons visible and
            // hides the other 43.
            foreach (SimpleButton button in flowLayoutPanelButtons.Controls)
                button.Visible = Array.IndexOf(menus[menu], (ButtonActions)button.Tag) >= 0;
            // Back is shown on every submenu and hidden only on the main level, where there is
            // nothing to return to.
            sbBack.Visible = menu != ButtonActions.None;
        }

        private void button_Click(object sender, EventArgs e)
        {
            // The sender is always one of the buttons built in the constructor, since only they
            // subscribe to this handler.
            ButtonActions action = (ButtonActions)((SimpleButton)sender).Tag;
            // Being a key of menus is what makes a button a submenu, so UtilityActions and
            // FinanceActions open levels like the *Submenu actions do. None is also a key, but no
            // button carries it. For example, ProductSubmenu shows its 13 buttons, while Payment
            // is not a key and goes to ButtonPressed.
            if (menus.ContainsKey(action))
                ShowMenu(action);
            else
                ButtonPressed?.Invoke(this, new ButtonPressedEventArgs(action));
        }

        /// <summary>
        /// Returns to the main level from any submenu; the main level has no Back button, because
        /// ShowMenu(None) hides it.
        /// </summary>
        private void sbBack_Click(object sender, EventArgs e)
        {
            ShowMenu(ButtonActions.None);
        }
    }
}
