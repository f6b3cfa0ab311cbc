/*
 * Declares the delegate types that user-control events use. Most follow the .NET pattern of a
 * sender plus a dedicated event-args type that carries that event's data. A few pass a Contact, a
 * bool or only the sender, and one passes plain EventArgs. A delegate's signature fixes what every
 * subscriber must accept, so changing one breaks each handler attached to events of that type.
 */
using System;

namespace NorvoVik.UserControls
{
    public delegate void AddNoteEventHandler(object sender, AddNoteEventArgs e);

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public delegate void CashPaymentConfirmedEventHandler(object sender, CashPaymentConfirmedEventArgs e);

    public delegate void ContactSelectedEventHandler(object sender, ContactSelectedEventArgs e);

    /// <summary>
    /// Carries no event data beyond the sender.
    /// </summary>
    public delegate void CreateNewContactEvent(object sender);

    public delegate void DiscountCauseSelectedEventHandler(object sender, DiscountCauseSelectedEventArgs e);

    public delegate void FidelityPointsAmountSelectedEventHandler(object sender, FidelityPointsAmountSelectedEventArgs e);

    public delegate void GiftCardSelectedEventHandler(object sender, GiftCardSelectedEventArgs e);

    public delegate void OnConfirmVoucherSettingsEventHandler(object sender, OnConfirmVoucherSettingsEventArgs e);

    /// <summary>
    /// Passes the Contact directly instead of wrapping it in an args object.
    /// </summary>
    public delegate void OpenContactsEditorUserControlIndividualEvent(object sender, Contact receivedContact);

    /// <summary>
    /// Has the same signature as the individual variant, but delegate types are distinct, so a
    /// handler of one type cannot be assigned to an event of the other.
    /// </summary>
    public delegate void OpenContactsEditorUserControlLegalEvent(object sender, Contact receivedContact);

    /// <summary>
    /// Gives subscribers a bare bool instead of an args object.
    /// </summary>
    public delegate void PayBackCardRegisterFinished(object sender, bool isRegistered);

    public delegate void PaymentConfirmedEventHandler(object sender, PaymentConfirmedEventArgs e);

    public delegate void ProductSelectedEventHandler(object sender, ProductSelectedEventArgs e);

    public delegate void ReceiptSelectedEventHandler(object sender, ReceiptSelectedEventArgs e);

    public delegate void ReserveProductEventHandler(object sender, ReserveProductEventArgs e);

    public delegate void ReturnProductSelectedEventHandler(object sender, ReturnProductSelectedEventArgs e);

    public delegate void SalesmanSelectedEventHandler(object sender, SalesmanSelectedEventArgs e);

    public delegate void SalesmanSelectedForGiftCardEventHandler(object sender, SalesmanSelectedForGiftCardEventArgs e);

    /// <summary>
    /// As with CreateNewContactEvent, the sender is the only argument.
    /// </summary>
    public delegate void SearchSelectedEventHandler(object sender);

    /// <summary>
    /// Uses the base EventArgs, which carries no data. This delegate is why the file imports
    /// System.
    /// </summary>
    public delegate void SelectInvoiceContactEventHandler(object sender, EventArgs e);

    public delegate void StyleMovementsPressedEventHandler(object sender, StyleMovementsPressedEventArgs e);

    public delegate void StyleSelectedEventHandler(object sender, StyleSelectedEventArgs e);

    public delegate void StylesSelectedEventHandler(object sender, StylesSelectedEventArgs e);

    public delegate void SubstituteProductEventHandler(object sender, SubstituteProductEventArgs e);

    public delegate void VoucherScanedEventHandler(object sender, VoucherScanedEventArgs e);

    public delegate void VoucherSelectedEventHandler(object sender, VoucherSelectedEventArgs e);
}
