using System;

namespace NorvoVik.UserControls
{
    /// <summary>The note typed for the ticket row.</summary>
    public class AddNoteEventArgs : EventArgs
    {
        public AddNoteEventArgs(string note)
        {
            Note = note;
        }

        public string Note { get; }
    }

    /// <summary>The contact picked, saved or left in an editor.</summary>
    public class ContactSelectedEventArgs : EventArgs
    {
        public ContactSelectedEventArgs(Contact contact)
        {
            Contact = contact;
        }

        public Contact Contact { get; }
    }

    /// <summary>A product to return was picked; its rows carry the reason.</summary>
    public class ReturnProductSelectedEventArgs : EventArgs
    {
    }

    public class CashPaymentConfirmedEventArgs : EventArgs
    {
    }

    public class GiftCardSelectedEventArgs : EventArgs
    {
    }

    public class ProductSelectedEventArgs : EventArgs
    {
    }

    public class SalesmanSelectedEventArgs : EventArgs
    {
    }

    public class SalesmanSelectedForGiftCardEventArgs : EventArgs
    {
    }

    public class StyleSelectedEventArgs : EventArgs
    {
    }

    public class PrintInvoiceEventArgs : EventArgs
    {
    }
}
