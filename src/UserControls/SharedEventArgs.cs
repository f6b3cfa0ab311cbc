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

    public class ProductSelectedEventArgs : EventArgs
    {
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

    public class StyleSelectedEventArgs : EventArgs
    {
    }

    public class PrintInvoiceEventArgs : EventArgs
    {
    }
}
