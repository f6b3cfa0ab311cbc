using System;
using System.Collections.Generic;

namespace PromoEngine
{
    /// <summary>
    /// A receipt as the promotion and fidelity engines see it: its items, payments and the card it
    /// was made with. TransactionSign is 1 for a sale and -1 for a refund, which names the receipt
    /// it refunds in refundTransactionDetails.
    /// </summary>
    public class ShoppingCart
    {
        public List<CartItem> Items { get; set; } = new List<CartItem>();
        public List<Payment> Payments { get; set; } = new List<Payment>();
        public PaybackCard PaybackCard { get; set; }
        public RefundTransactionDetails refundTransactionDetails { get; set; }
        public int TransactionNumber { get; set; }
        public DateTime TransactionDateTime { get; set; }
        public int TransactionSign { get; set; } = 1;
        public int StoreId { get; set; }
        public string StoreCode { get; set; }
        public int CashRegister { get; set; }
        public int? CountryId { get; set; }
        public Guid? OrderId { get; set; }
        public Guid? CashierUserId { get; set; }
        public string IssuedVoucherCode { get; set; }
    }

    /// <summary>One receipt row: unit prices VAT included, RowDiscountValue the discount on the whole row.</summary>
    public class CartItem
    {
        public int StyleId { get; set; }
        public string ProductCode { get; set; }
        public string Barcode { get; set; }
        public decimal Quantity { get; set; }
        public decimal GrossUnitValueVatIncluded { get; set; }
        public decimal OriginalUnitValueVatIncluded { get; set; }
        public decimal RowDiscountValue { get; set; }
        public int? VatId { get; set; }
        public decimal? NewVatRate { get; set; }
        public Guid? ParentOrderDetailId { get; set; }
        public bool CanApplyPromotions { get; set; }
        public List<Effect> Effects { get; set; } = new List<Effect>();
    }

    /// <summary>A discount applied to a row, by a discount cause or a promotion.</summary>
    public class Effect
    {
        public int DiscountCauseId { get; set; }
        public int PromotionId { get; set; }
        public decimal RowDiscountValue { get; set; }
    }

    public class Payment
    {
        public int PaymentTypeId { get; set; }
        public string PaymentTypeCode { get; set; }
        public decimal Amount { get; set; }
        public string VoucherCode { get; set; }
        public int? VoucherGeneratorId { get; set; }
        public string VoucherCategoryCode { get; set; }
        public string VoucherType { get; set; }
        public string FinancingContractNumber { get; set; }
    }

    /// <summary>The card a receipt's points go to, and the mode of the call (COMMIT books them).</summary>
    public class PaybackCard
    {
        public PaybackCard(string cardNumber, string mode)
        {
            CardNumber = cardNumber;
            Mode = mode;
        }

        public string CardNumber { get; set; }
        public string Mode { get; set; }
    }

    /// <summary>The receipt a refund refunds.</summary>
    public class RefundTransactionDetails
    {
        public int StoreId { get; set; }
        public int CashRegister { get; set; }
        public int TransactionNumber { get; set; }
        public int TransactionSign { get; set; }
        public DateTime TransactionDateTime { get; set; }
    }
}

namespace PromoEngine.Core
{
    /// <summary>The kinds of promotion a receipt is checked for.</summary>
    public enum PromoTypes
    {
        DiscountPromo
    }
}

namespace PromoEngine.Effects
{
}
