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

    /// <summary>The product picked in the finder.</summary>
    public class ProductSelectedEventArgs : EventArgs
    {
        public ProductSelectedEventArgs(string productId)
        {
            ProductId = productId;
        }

        public string ProductId { get; }
    }

    public class SalesmanSelectedEventArgs : EventArgs
    {
    }

    public class SalesmanSelectedForGiftCardEventArgs : EventArgs
    {
    }

    /// <summary>The style (a product's colour and size) picked, with its barcode.</summary>
    public class StyleSelectedEventArgs : EventArgs
    {
        public StyleSelectedEventArgs(int styleId, string barcode)
        {
            StyleId = styleId;
            Barcode = barcode;
        }

        public int StyleId { get; }

        public string Barcode { get; }
    }

    public class PrintInvoiceEventArgs : EventArgs
    {
    }
}
