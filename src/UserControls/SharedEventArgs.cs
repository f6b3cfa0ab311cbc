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

    /// <summary>The gift card picked to sell: a new voucher of its generator.</summary>
    public class GiftCardSelectedEventArgs : EventArgs
    {
        public GiftCardSelectedEventArgs(Voucher voucher)
        {
            Voucher = voucher;
        }

        public Voucher Voucher { get; }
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

    /// <summary>The employee picked as the salesman.</summary>
    public class SalesmanSelectedEventArgs : EventArgs
    {
        public SalesmanSelectedEventArgs(Guid salesmanId, string salesmanName)
        {
            SalesmanId = salesmanId;
            SalesmanName = salesmanName;
        }

        public Guid SalesmanId { get; }
        public string SalesmanName { get; }
    }

    /// <summary>The salesman picked for the gift card being sold.</summary>
    public class SalesmanSelectedForGiftCardEventArgs : SalesmanSelectedEventArgs
    {
        public SalesmanSelectedForGiftCardEventArgs(Guid salesmanId, string salesmanName) : base(salesmanId, salesmanName)
        {
        }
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
