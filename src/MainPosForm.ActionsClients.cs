/*
 * Runs the menu actions about clients, invoices, tax free forms, reservations, vouchers and
 * products. DispatchClientAndProductAction shows the matching screen and returns true, or returns
 * false when the action is not one of these. Screens are created lazily by properties that wire
 * their events once, and those events lead back into this form. The invoice contact screen ends in
 * invoiceContactUserControl_SelectInvoiceContact, and the shared receipt selection screen feeds
 * the tax free handler. ChooseProductsContainer keeps the chosen container in fields.
 * TryActivateGiftCards activates the printed gift cards sold and carries on past cards that fail.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using BbcCore;
using NorvoVik.Properties;
using NorvoVik.TaxFree;
using NorvoVik.UserControls;

namespace NorvoVik
{
    public partial class MainPosForm
    {
        /// <summary>The menu actions of clients, invoice contacts, reservations and orders, vouchers, products and the other tools; false for any other.</summary>
        private bool DispatchClientAndProductAction(ButtonActions action)
        {
            switch (action)
            {
                case ButtonActions.SearchClient:
                    ContactsFilterUserControl.SetParameters(Resources.ClientsFinderMessage1);
                    ShowUserControl(ContactsFilterUserControl);
                    break;
                case ButtonActions.ScanPaybackCard:
                    // A new client with the loyalty card, scanned into the editor's card field.
                    ContactsEditorUserControlLoyalty.SetParameters((string)null);
                    // The on-screen keyboard is hidden before the loyalty editor is shown.
                    panelControlKeyboard.Visible = false;
                    ShowUserControl(ContactsEditorUserControlLoyalty);
                    break;
                case ButtonActions.SelectInvoiceContact:
                    // The sale's current contact, if any, is passed to the invoice contact screen.
                    InvoiceContactUserControl.SetParameters(contact);
                    ShowUserControl(InvoiceContactUserControl);
                    break;
                case ButtonActions.SelectTaxFreeInvoiceContact:
                    // The tax free form is issued for a receipt of the day, to its client.
                    if (!PosApp.IsTaxFreeEnabled)
                    {
                        Messages.ShowMessageExclamation(Resources.GlobalBlueSettingsNotConfigured);
                        // With tax free not configured, the action is cleared, so the tax free
                        // handler, which acts only while this action is current, ignores any
                        // receipt picked later.
                        currentSelectedAction = ButtonActions.None;
                        break;
                    }
                    // The receipt selection screen is shared with other actions, so the tax free
                    // handler is attached only once, guarded by this flag, and filters on
                    // currentSelectedAction itself.
                    if (!taxFreeReceiptHandled)
                        ReceiptSelectionUserControl.ReceiptSelected += receiptSelectionUserControl_TaxFreeReceiptSelected;
                    taxFreeReceiptHandled = true;
                    ReceiptSelectionUserControl.SetParameters(Resources.MainMenuUserControlTaxFree, false);
                    ShowUserControl(ReceiptSelectionUserControl);
                    break;
                case ButtonActions.ActionReserve:
                    // A reservation needs at least one ticket row; with none, the action is
                    // cleared and no screen is shown.
                    if (mainPosDataSet.TicketRows.Count == 0)
                    {
                        Messages.ShowMessageExclamation(Resources.MainPosMessAddProducts);
                        currentSelectedAction = ButtonActions.None;
                        break;
                    }
                    ReserveProductUserControl.SetParameters(contact);
                    ShowUserControl(ReserveProductUserControl);
                    break;
                case ButtonActions.VoucherDetails:
                    VoucherSettingsUserControl.SetParameters();
                    ShowUserControl(VoucherSettingsUserControl);
                    break;
                case ButtonActions.AdvanceSearch:
                    string text = tbBarcode.Text.Trim();
                    // Advanced search needs at least two characters after trimming. A shorter
                    // text, or a search that StartAdvancedFilter reports as failed, shows the
                    // not-found message and clears the action; for example, " a " trims to "a" and
                    // is refused.
                    if (text.Length < 2 || !AdvancedFilterUserControl.StartAdvancedFilter(text))
                    {
                        Messages.ShowMessageExclamation(Resources.GeneralBarcodeNotFound);
                        currentSelectedAction = ButtonActions.None;
                        break;
                    }
                    // The menu panel is disabled while the filter screen is shown; this method
                    // does not enable it again.
                    panelMenu.Enabled = false;
                    ShowUserControl(AdvancedFilterUserControl);
                    break;
                case ButtonActions.ViewProductDetails:
                    // Without a selected ticket row nothing is shown, yet the action still counts
                    // as handled.
                    if (HasSelectedRow())
                    {
                        ProductDetailsUserControl.SetParameters(selectedTicketRow);
                        ShowUserControl(ProductDetailsUserControl);
                    }
                    break;
                case ButtonActions.ViewProductMovements:
                    if (HasSelectedRow())
                    {
                        // The caption joins the product resource text, the id and the description;
                        // for example, product 1234 described as Shirt ends in "1234 - Shirt".
                        ReturnProductUserControl.SetParametersProductId(selectedTicketRow.ProductId,
                            string.Format("{0} {1} - {2}", Resources.GeneralProduct, selectedTicketRow.ProductId, selectedTicketRow.Description));
                        ShowUserControl(ReturnProductUserControl);
                    }
                    break;
                case ButtonActions.ActionProductsContainer:
                    ChooseProductsContainer();
                    break;
                default:
                    // Only unknown actions return false; every case above, including refused ones,
                    // breaks and returns true.
                    return false;
            }
            return true;
        }

        UserControls.ContactsEditorUserControlLoyalty ContactsEditorUserControlLoyalty
        {
            get
            {
                // The editor is created on first access, so its two handlers are attached once.
                if (contactsEditorUserControlLoyalty == null)
                {
                    contactsEditorUserControlLoyalty = new UserControls.ContactsEditorUserControlLoyalty();
                    contactsEditorUserControlLoyalty.ContactSelected += contactEditor_ContactSelected;
                    contactsEditorUserControlLoyalty.EditorClosed += contactEditor_EditorClosed;
                }
                return contactsEditorUserControlLoyalty;
            }
        }

        UserControls.InvoiceContactUserControl InvoiceContactUserControl
        {
            get
            {
                if (invoiceContactUserControl == null)
                {
                    invoiceContactUserControl = new UserControls.InvoiceContactUserControl();
                    // The invoice screen's search button reopens the client finder with the
                    // invoice caption; the lambda ignores its argument.
                    invoiceContactUserControl.SearchSelected += s =>
                    {
                        ContactsFilterUserControl.SetParameters(Resources.GeneralSelectContactForInvoice);
                        ShowUserControl(ContactsFilterUserControl);
                    };
                    invoiceContactUserControl.SelectInvoiceContact += invoiceContactUserControl_SelectInvoiceContact;
                }
                return invoiceContactUserControl;
            }
        }

        /// <summary>
        /// The invoice's client, confirmed: the invoice window takes its data (company or person,
        /// address, e-invoice destination) and the delivery asked; the client becomes the sale's.
        /// </summary>
        private void invoiceContactUserControl_SelectInvoiceContact(object sender, EventArgs e)
        {
            try
            {
                Contact invoiceContact = InvoiceContactUserControl.Contact;
                // The first flag is true only when the contact has an e-mail address. The ticket
                // total, the contact and any invoice data kept from an earlier confirmation are
                // passed in as well.
                using (SendInvoiceForm form = new SendInvoiceForm(!string.IsNullOrEmpty(invoiceContact.Email), true, false, invoiceContact.Email,
                    TicketTotal, invoiceContact, invoiceClientInfoData))
                {
                    // Cancelling keeps the stored invoice data and the sale's client unchanged and
                    // stays on the invoice screen.
                    if (form.ShowDialog(this) != DialogResult.OK)
                        return;
                    // The client data is read inside the using block, while the form is still
                    // alive.
                    invoiceClientInfoData = form.ClientControl.GetInvoiceClientInfoData();
                }
                // The contact becomes the sale's client only after the invoice window is
                // confirmed.
                ProcessContact(invoiceContact);
                ShowFirstUserControl();
            }
            catch (Exception ex)
            {
                // Any failure here, such as a null contact, goes to ErrorHandling.HandleException
                // and leaves the current screen in place.
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// Set once the tax free handler has been attached to the shared receipt screen, so a later
        /// tax free request does not attach it a second time and run it twice.
        /// </summary>
        private bool taxFreeReceiptHandled;

        /// <summary>The receipt picked gets its tax free form from Global Blue, for the client it was sold to.</summary>
        private void receiptSelectionUserControl_TaxFreeReceiptSelected(object sender, ReceiptSelectedEventArgs e)
        {
            // The shared receipt screen raises this event for every use; only a selection made
            // during a tax free request is handled here.
            if (currentSelectedAction != ButtonActions.SelectTaxFreeInvoiceContact)
                return;
            try
            {
                // A receipt sold without a client gets no tax free form.
                if (e.contact == null)
                {
                    Messages.ShowMessageExclamation(Resources.ReceiptNotEligibleForTaxFree);
                    return;
                }
                BbcCore.DataSources.ReservationsDataSet invoice = new BbcCore.DataSources.ReservationsDataSet();
                // The connection is given closed, and the adapter's Fill opens it and closes it
                // again itself.
                SqlCommand command = new SqlCommand("POSReceiptInvoiceGetReportHeaderAndRows", new SqlConnection(PosApp.RemoteConnectionString)) { CommandType = CommandType.StoredProcedure };
                command.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
                command.Parameters.AddWithValue("@CashRegister", e.CashRegister);
                command.Parameters.AddWithValue("@ReceiptId", e.ReceiptId);
                // One call fills three tables from the procedure's result sets in order: header,
                // rows, then VAT values. Starting at record 0 with a maximum of 0 reads every
                // record.
                new SqlDataAdapter(command).Fill(0, 0, invoice.ReportHeader, invoice.ReportRows, invoice.ReportVatValues);
                // Only a form finished with OK returns to the first screen; otherwise the receipt
                // selection stays shown.
                if (new TaxFreeBuilder().CreateGlobalBlueForm(invoice) == DialogResult.OK)
                    ShowFirstUserControl();
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        /// <summary>
        /// The printed gift cards sold (vouchers whose code the cashier typed, OP) are activated at
        /// the gift card service for the value paid; a card that could not be is reported.
        /// </summary>
        private void TryActivateGiftCards()
        {
            foreach (DataSources.MainPosDataSet.TicketRowsRow row in GiftCardRows(false))
            {
                try
                {
                    Voucher giftCard = Voucher.CreateVoucherByGeneratorId(row.VoucherGeneratorId);
                    // Gift cards whose code is assigned in any other mode are skipped.
                    if (giftCard.CodeAssignmentMode != "OP")
                        continue;
                    giftCard.VoucherCode = row.VoucherCode;
                    // The card is loaded with the row's gross price; for example, a card sold at
                    // 50.00 is activated for 50.00.
                    giftCard.Amount = row.GrossPrice;
                    new GiftCards.GiftCardClient().Activate(giftCard);
                    LogHandling.LogMessageToDisk(string.Format("Gift card {0} activated: {1:N2}", giftCard.VoucherCode, giftCard.Amount));
                }
                catch (Exception ex)
                {
                    // Each card is tried on its own: a failure is reported with its code, and the
                    // loop goes on to the next row.
                    ErrorHandling.HandleException(ex, Resources.GiftCardActivatedError + " " + row.VoucherCode);
                }
            }
        }

        // The container the sale's products go in, as chosen in ProductsContainerForm.
        private int productsContainerType;
        private string productsContainerName, productsContainerNotes;

        private void ChooseProductsContainer()
        {
            using (ProductsContainerForm form = new ProductsContainerForm())
            {
                // Cancelling keeps the previously chosen container; the first screen is shown
                // again either way.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    productsContainerType = form.containerType;
                    productsContainerName = form.containerName;
                    productsContainerNotes = form.notes;
                    LogHandling.LogMessageToDisk(string.Format("Products container: type {0}, {1} {2}", productsContainerType, productsContainerName, productsContainerNotes));
                }
            }
            ShowFirstUserControl();
        }
    }
}
