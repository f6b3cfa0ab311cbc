// The program's XPO persistent classes (the maker's IPosXPO library, which is not served here):
// each class maps to the table of its name (src/Database), each property to the column of its
// name. A property typed as another persistent class holds that object's key in its column and
// loads the object when first read (XPO stand-in in stubs/DevExpress/Xpo).
using System;
using DevExpress.Xpo;

namespace IPosXPO
{
    /// <summary>
    /// XPLiteObject has no optimistic locking field and no deferred deletion, so deleting removes
    /// the row and a concurrent change goes undetected.
    /// </summary>
    public class Contacts : XPLiteObject
    {
        /// <summary>
        /// Each persistent class takes the Session it belongs to; a reference property may only
        /// hold an object from that same Session.
        /// </summary>
        public Contacts(Session session) : base(session) { }

        /// <summary>
        /// Key(true) has XPO generate the Guid itself, so code does not set ContactId.
        /// </summary>
        [Key(true)]
        public Guid ContactId { get => GetPropertyValue<Guid>(nameof(ContactId)); set => SetPropertyValue(nameof(ContactId), value); }
        public DateTime CreateTime { get => GetPropertyValue<DateTime>(nameof(CreateTime)); set => SetPropertyValue(nameof(CreateTime), value); }
        /// <summary>
        /// Size(100) declares the column 100 characters wide; string properties without Size, such
        /// as VatCode, take XPO's default size.
        /// </summary>
        [Size(100)]
        public string FirstName { get => GetPropertyValue<string>(nameof(FirstName)); set => SetPropertyValue(nameof(FirstName), value); }
        [Size(100)]
        public string LastName { get => GetPropertyValue<string>(nameof(LastName)); set => SetPropertyValue(nameof(LastName), value); }
        public string VatCode { get => GetPropertyValue<string>(nameof(VatCode)); set => SetPropertyValue(nameof(VatCode), value); }
        public string FiscalCode { get => GetPropertyValue<string>(nameof(FiscalCode)); set => SetPropertyValue(nameof(FiscalCode), value); }
        public string StreetName { get => GetPropertyValue<string>(nameof(StreetName)); set => SetPropertyValue(nameof(StreetName), value); }
        public string StreetNumber { get => GetPropertyValue<string>(nameof(StreetNumber)); set => SetPropertyValue(nameof(StreetNumber), value); }
        public string ApartmentNumber { get => GetPropertyValue<string>(nameof(ApartmentNumber)); set => SetPropertyValue(nameof(ApartmentNumber), value); }
        public string PostalCode { get => GetPropertyValue<string>(nameof(PostalCode)); set => SetPropertyValue(nameof(PostalCode), value); }
        public string City { get => GetPropertyValue<string>(nameof(City)); set => SetPropertyValue(nameof(City), value); }
        public string RegionCode { get => GetPropertyValue<string>(nameof(RegionCode)); set => SetPropertyValue(nameof(RegionCode), value); }
        public string Tel { get => GetPropertyValue<string>(nameof(Tel)); set => SetPropertyValue(nameof(Tel), value); }
        public string Mobile { get => GetPropertyValue<string>(nameof(Mobile)); set => SetPropertyValue(nameof(Mobile), value); }
        public string Fax { get => GetPropertyValue<string>(nameof(Fax)); set => SetPropertyValue(nameof(Fax), value); }
        public string Email { get => GetPropertyValue<string>(nameof(Email)); set => SetPropertyValue(nameof(Email), value); }
        /// <summary>
        /// Nullable, so an unknown birth date stays NULL instead of becoming a default date.
        /// </summary>
        public DateTime? BirthDate { get => GetPropertyValue<DateTime?>(nameof(BirthDate)); set => SetPropertyValue(nameof(BirthDate), value); }
        public string BirthCity { get => GetPropertyValue<string>(nameof(BirthCity)); set => SetPropertyValue(nameof(BirthCity), value); }
        public string Gender { get => GetPropertyValue<string>(nameof(Gender)); set => SetPropertyValue(nameof(Gender), value); }
        /// <summary>
        /// bool? keeps NULL, when no answer is stored, apart from false.
        /// </summary>
        public bool? AuthMarketingAnalysis { get => GetPropertyValue<bool?>(nameof(AuthMarketingAnalysis)); set => SetPropertyValue(nameof(AuthMarketingAnalysis), value); }
        public bool? AuthMarketingNotifications { get => GetPropertyValue<bool?>(nameof(AuthMarketingNotifications)); set => SetPropertyValue(nameof(AuthMarketingNotifications), value); }
        public bool? AuthSensitiveData { get => GetPropertyValue<bool?>(nameof(AuthSensitiveData)); set => SetPropertyValue(nameof(AuthSensitiveData), value); }
        /// <summary>
        /// There are three fixed columns rather than a child table, so a contact holds at most
        /// three children's birth dates.
        /// </summary>
        public DateTime? BirthDateChild1 { get => GetPropertyValue<DateTime?>(nameof(BirthDateChild1)); set => SetPropertyValue(nameof(BirthDateChild1), value); }
        public DateTime? BirthDateChild2 { get => GetPropertyValue<DateTime?>(nameof(BirthDateChild2)); set => SetPropertyValue(nameof(BirthDateChild2), value); }
        public DateTime? BirthDateChild3 { get => GetPropertyValue<DateTime?>(nameof(BirthDateChild3)); set => SetPropertyValue(nameof(BirthDateChild3), value); }
    }

    /// <summary>Code is the ISO 3166 alpha-3 code, CodeISO2 the alpha-2 one (column ISOCode2).</summary>
    public class Countries : XPLiteObject
    {
        public Countries(Session session) : base(session) { }

        /// <summary>
        /// Key without true: XPO does not generate CountryId, so code must set it before saving,
        /// and two countries with one id cannot both be saved.
        /// </summary>
        [Key]
        public int CountryId { get => GetPropertyValue<int>(nameof(CountryId)); set => SetPropertyValue(nameof(CountryId), value); }
        /// <summary>
        /// Example: Italy is "ITA" here and "IT" in CodeISO2.
        /// </summary>
        public string Code { get => GetPropertyValue<string>(nameof(Code)); set => SetPropertyValue(nameof(Code), value); }
        [Persistent("ISOCode2")]
        public string CodeISO2 { get => GetPropertyValue<string>(nameof(CodeISO2)); set => SetPropertyValue(nameof(CodeISO2), value); }
        public string Name { get => GetPropertyValue<string>(nameof(Name)); set => SetPropertyValue(nameof(Name), value); }
    }

    /// <summary>An order; ContactId is the client it is delivered to.</summary>
    public class Orders : XPLiteObject
    {
        public Orders(Session session) : base(session) { }

        /// <summary>
        /// A generated Guid key; OrderDetails rows point to it through their OrderId.
        /// </summary>
        [Key(true)]
        public Guid OrderId { get => GetPropertyValue<Guid>(nameof(OrderId)); set => SetPropertyValue(nameof(OrderId), value); }
        /// <summary>
        /// Typed as Contacts despite the Id name, so the client's Guid is read as
        /// order.ContactId.ContactId.
        /// </summary>
        public Contacts ContactId { get => GetPropertyValue<Contacts>(nameof(ContactId)); set => SetPropertyValue(nameof(ContactId), value); }
    }

    /// <summary>A row of an order; a glasses ("GL") or contact lens ("CL") row names its item template.</summary>
    public class OrderDetails : XPLiteObject
    {
        public OrderDetails(Session session) : base(session) { }

        [Key(true)]
        public Guid OrderDetailId { get => GetPropertyValue<Guid>(nameof(OrderDetailId)); set => SetPropertyValue(nameof(OrderDetailId), value); }
        /// <summary>
        /// No Association is declared on this reference, so Orders has no collection of its rows.
        /// </summary>
        public Orders OrderId { get => GetPropertyValue<Orders>(nameof(OrderId)); set => SetPropertyValue(nameof(OrderId), value); }
        /// <summary>
        /// Points to another row of the same table, so rows can nest under a parent row; a chain is
        /// walked one reference at a time, each read loading its parent.
        /// </summary>
        public OrderDetails ParentOrderDetailId { get => GetPropertyValue<OrderDetails>(nameof(ParentOrderDetailId)); set => SetPropertyValue(nameof(ParentOrderDetailId), value); }
        /// <summary>
        /// Ten characters, enough for codes such as "GL" and "CL".
        /// </summary>
        [Size(10)]
        public string RowType { get => GetPropertyValue<string>(nameof(RowType)); set => SetPropertyValue(nameof(RowType), value); }
        /// <summary>
        /// Reading it loads the template, whose MinimumAdvanceRequired gives the advance due.
        /// </summary>
        public ItemTemplates ItemTemplateId { get => GetPropertyValue<ItemTemplates>(nameof(ItemTemplateId)); set => SetPropertyValue(nameof(ItemTemplateId), value); }
    }

    /// <summary>MinimumAdvanceRequired: the share of the order (percent) to pay in advance.</summary>
    public class ItemTemplates : XPLiteObject
    {
        public ItemTemplates(Session session) : base(session) { }

        [Key]
        public int ItemTemplateId { get => GetPropertyValue<int>(nameof(ItemTemplateId)); set => SetPropertyValue(nameof(ItemTemplateId), value); }
        /// <summary>
        /// Example: 30 on an order of 200.00 means 60.00 to pay in advance.
        /// </summary>
        public int MinimumAdvanceRequired { get => GetPropertyValue<int>(nameof(MinimumAdvanceRequired)); set => SetPropertyValue(nameof(MinimumAdvanceRequired), value); }
    }

    public class PosPaymentTypes : XPLiteObject
    {
        public PosPaymentTypes(Session session) : base(session) { }

        /// <summary>
        /// Not generated, so code sets the id, as with CountryId.
        /// </summary>
        [Key]
        public int PosPaymentTypeId { get => GetPropertyValue<int>(nameof(PosPaymentTypeId)); set => SetPropertyValue(nameof(PosPaymentTypeId), value); }
        public string Code { get => GetPropertyValue<string>(nameof(Code)); set => SetPropertyValue(nameof(Code), value); }
        public string Name { get => GetPropertyValue<string>(nameof(Name)); set => SetPropertyValue(nameof(Name), value); }
    }

    public class Receipts : XPLiteObject
    {
        public Receipts(Session session) : base(session) { }

        [Key(true)]
        public Guid ReceiptId { get => GetPropertyValue<Guid>(nameof(ReceiptId)); set => SetPropertyValue(nameof(ReceiptId), value); }
        public string IssuedVoucherCode { get => GetPropertyValue<string>(nameof(IssuedVoucherCode)); set => SetPropertyValue(nameof(IssuedVoucherCode), value); }

        /// <summary>
        /// The name must match the one on ReceiptPayments.ReceiptId, because XPO pairs the two ends
        /// by it; setting a payment's ReceiptId places it in this collection. The property has no
        /// setter, since XPO creates the collection when it is first read.
        /// </summary>
        [Association("Receipts-ReceiptPayments")]
        public XPCollection<ReceiptPayments> ReceiptPaymentsCollection { get => GetCollection<ReceiptPayments>(nameof(ReceiptPaymentsCollection)); }
    }

    /// <summary>A payment of a receipt; LoanNo is the financing contract of a credit ("CR") payment.</summary>
    public class ReceiptPayments : XPLiteObject
    {
        public ReceiptPayments(Session session) : base(session) { }

        [Key(true)]
        public Guid ReceiptPaymentId { get => GetPropertyValue<Guid>(nameof(ReceiptPaymentId)); set => SetPropertyValue(nameof(ReceiptPaymentId), value); }
        /// <summary>
        /// The other end of the association; a payment with no receipt set is in no receipt's
        /// collection.
        /// </summary>
        [Association("Receipts-ReceiptPayments")]
        public Receipts ReceiptId { get => GetPropertyValue<Receipts>(nameof(ReceiptId)); set => SetPropertyValue(nameof(ReceiptId), value); }
        /// <summary>
        /// A plain reference with no Association, so PosPaymentTypes keeps no list of its payments.
        /// </summary>
        public PosPaymentTypes PosPaymentTypeId { get => GetPropertyValue<PosPaymentTypes>(nameof(PosPaymentTypeId)); set => SetPropertyValue(nameof(PosPaymentTypeId), value); }
        public string LoanNo { get => GetPropertyValue<string>(nameof(LoanNo)); set => SetPropertyValue(nameof(LoanNo), value); }
    }

    /// <summary>
    /// Only the key is mapped, which is all VoucherGenerators.StyleId needs to refer to a style.
    /// </summary>
    public class Styles : XPLiteObject
    {
        public Styles(Session session) : base(session) { }

        [Key]
        public int StyleId { get => GetPropertyValue<int>(nameof(StyleId)); set => SetPropertyValue(nameof(StyleId), value); }
    }

    /// <summary>
    /// Issues vouchers when its style is sold. CanIssueOnLocal and IsolationLevel "STORE" say the
    /// voucher is issued on the store's server.
    /// </summary>
    public class VoucherGenerators : XPLiteObject
    {
        public VoucherGenerators(Session session) : base(session) { }

        /// <summary>
        /// Key(true) on an int: the id is generated, not set by code, unlike CountryId.
        /// </summary>
        [Key(true)]
        public int VoucherGeneratorId { get => GetPropertyValue<int>(nameof(VoucherGeneratorId)); set => SetPropertyValue(nameof(VoucherGeneratorId), value); }
        /// <summary>
        /// Reading it loads the style, so a generator's style id is read as StyleId.StyleId.
        /// </summary>
        public Styles StyleId { get => GetPropertyValue<Styles>(nameof(StyleId)); set => SetPropertyValue(nameof(StyleId), value); }
        public bool CanIssueOnLocal { get => GetPropertyValue<bool>(nameof(CanIssueOnLocal)); set => SetPropertyValue(nameof(CanIssueOnLocal), value); }
        /// <summary>
        /// Ten characters, enough for "STORE".
        /// </summary>
        [Size(10)]
        public string IsolationLevel { get => GetPropertyValue<string>(nameof(IsolationLevel)); set => SetPropertyValue(nameof(IsolationLevel), value); }
    }

    public class Vouchers : XPLiteObject
    {
        public Vouchers(Session session) : base(session) { }

        /// <summary>
        /// A generated Guid key, as in FidelityCards and Contacts.
        /// </summary>
        [Key(true)]
        public Guid VoucherId { get => GetPropertyValue<Guid>(nameof(VoucherId)); set => SetPropertyValue(nameof(VoucherId), value); }
        public string VoucherCode { get => GetPropertyValue<string>(nameof(VoucherCode)); set => SetPropertyValue(nameof(VoucherCode), value); }
    }

    public class FidelityCards : XPLiteObject
    {
        public FidelityCards(Session session) : base(session) { }

        [Key(true)]
        public Guid FidelityCardId { get => GetPropertyValue<Guid>(nameof(FidelityCardId)); set => SetPropertyValue(nameof(FidelityCardId), value); }
        public string CardBarcode { get => GetPropertyValue<string>(nameof(CardBarcode)); set => SetPropertyValue(nameof(CardBarcode), value); }
    }
}
