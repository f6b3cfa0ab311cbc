/*
 * Names the actions a button can trigger, grouped roughly into products, discounts, clients, sales
 * views, utility, cash and voucher handling. Members carry no explicit values, so each is numbered
 * by its position from zero. Adding a member anywhere but the end shifts the number of every
 * member after it, which matters wherever these values are stored as numbers.
 */
namespace NorvoVik.UserControls
{
    public enum ButtonActions
    {
        /// <summary>
        /// Position zero makes this the default value of an unset ButtonActions, not None.
        /// </summary>
        ProductSubmenu,
        SearchForProduct,
        ChangeQuantity,
        ChangeSalesman,
        DeleteRow,
        ReturnProduct,
        DefectiveProduct,
        CancelAll,
        GiftCard,
        Payment,
        ViewStock,
        DiscountSubmenu,
        ChangeRowDiscount,
        ChangeRowPrice,
        TicketDiscount,
        TicketPrice,
        FidelityPoints,
        ClientSubmenu,
        SearchClient,
        ClientAcquisitions,
        SelectInvoiceContact,
        SelectTaxFreeInvoiceContact,
        SalesSubmenu,
        ViewSalesPerReceipt,
        ViewDailySalesPerProduct,
        ActionAddRowNote,
        ActionLostSales,
        UtilityActions,
        FinanceActions,
        ActionBankDeposit,
        ActionCloseDay,
        ActionPrintJournal,
        ActionReprintOldReceipt,
        ActionCourtesyReceipt,
        ActionViewReservations,
        ActionProductsContainer,
        ActionOpenCashDrawer,
        ActionStoreExpenses,
        Suspend,
        Resume,
        ChangeVat,
        ActionScanClientOrder,
        ActionCashOut,
        ActionCashIn,
        OperatorClosure,
        OpenDayCash,
        ModifyVoucherSettings,
        VoucherDetails,
        ChangeVoucherToMoney,
        CreateManualMoneyMovement,
        AdvanceSearch,
        ViewProductDetails,
        ViewProductMovements,
        ViewProductReceipt,
        ScanPaybackCard,
        ActionOpenOrder,
        /// <summary>
        /// Numbered 56 by position. Despite its name, it is not the default.
        /// </summary>
        None,
        ActionPrintLabels,
        ActionReserve

    }
}
