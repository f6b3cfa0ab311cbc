/*
 * Runs fidelity cards and vouchers end to end against the test database. Most tests register a
 * contact and card through the registration form, then ask the engine that
 * FidelityEngine.CreateFidelityEngine picks for the barcode what it reports. The constructor
 * points the local, remote and central connection strings at one database and logs in the user
 * with code 1. Dispose restores the earlier user and till 1, so a test that moves to till 9 does
 * not leak into the next one. Register, InsertReceipt and VoucherOfNewContact are the shared setup
 * steps that the facts combine.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoVik.Properties;
using PromoEngine;
using PromoEngine.Vouchers;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>
    /// Fidelity cards and vouchers on the database of the start command, the program's own engine
    /// (card type 1, prefix 2900) and the loyalty service stand-in (type 2, prefix 2800, ENG).
    /// </summary>
    public class FidelityTests : IDisposable
    {
        const string Cs = TestDatabase.ConnectionString;
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the user from before
        /// the constructor replaces it, and Dispose puts that user back.
        /// </summary>
        readonly PosUser savedUser = PosApp.User;

        public FidelityTests()
        {
            // The chained assignment gives all three connection strings the same value, so reads
            // and writes meant for local, remote or central data all go to the test database.
            PosApp.LocalConnectionString = PosApp.RemoteConnectionString = PosApp.CentralServerConnectionString = Cs;
            PosApp.StoreId = 1;
            PosApp.CashRegister = 1;
            PosApp.User = new PosUser { UserId = (Guid)TestDatabase.Scalar("SELECT UserId FROM Users WHERE UserCode = 1") };
        }

        /// <summary>
        /// StoreId and the connection strings are not reset here, only the user and the till.
        /// </summary>
        public void Dispose()
        {
            PosApp.User = savedUser;
            PosApp.CashRegister = 1;
        }

        /// <summary>
        /// Appends the last nine digits of the clock ticks, zero padded with D9. A remainder of 42
        /// gives prefix + "000000042", so barcodes vary between runs and do not reuse cards left in
        /// the database.
        /// </summary>
        internal static string NewBarcode(string prefix) => prefix + (DateTime.Now.Ticks % 1000000000).ToString("D9");

        internal static Contact NewContact() => new Contact { FirstName = "Anna", LastName = "Rossi", Email = "anna@example.org", CountryId = 1, CreateStoreId = 1 };

        /// <summary>
        /// Searches every nested control by name and takes the first match; a missing name throws
        /// on the index.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// <summary>Runs the registration dialog as the contact editor does, and saves the card it returns with the contact.</summary>
        internal static FidelityRegistrationForm Register(Contact contact, int cardTypeId, string barcode)
        {
            // The contact is passed in and filled afterwards from what the form returns, so the
            // caller's object ends up saved with its card.
            FidelityRegistrationForm form = new FidelityRegistrationForm(contact);
            // Showing the form creates its controls and raises its Load before the fields below
            // are set.
            form.Show();
            Find<LookUpEdit>(form, "lueFidelity").EditValue = cardTypeId;
            // With no barcode, the form's second card option (index 1) is chosen instead of a
            // typed code.
            if (barcode == null)
                Find<RadioGroup>(form, "rgCardType").SelectedIndex = 1;
            else
                Find<TextEdit>(form, "teBarcode").Text = barcode;
            // The assertion that follows makes the test fail here if the form's own checks kept it
            // from closing with OK.
            Find<SimpleButton>(form, "sbOk").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);

            // The card type carries only its id, taken from the form's selected type.
            contact.FidelityCard = new FidelityCard
            {
                FidelityCardCode = form.GetCardBarcode(),
                FidelityCardType = new FidelityCardType { FidelityCardTypeId = form.GetSelectedCardType().Id }
            };
            // The customer id comes from the form and is stored with the contact before saving.
            contact.FidelityCustomerId = form.GetFidelityCustomerId();
            // SaveContact returns the new id as a string. Storing it back lets later queries by
            // ContactId find this contact, as VoucherOfNewContact does.
            contact.ContactId = new Guid(contact.SaveContact());
            // The form is returned so callers dispose it; their empty using blocks exist only for
            // that.
            return form;
        }

        [Fact]
        public void ACardRegisteredOnTheProgramsOwnEngineIsFoundByItsBarcodeWithItsContact()
        {
            string barcode = NewBarcode("2900");
            using (Register(NewContact(), 1, barcode)) { }

            // The contact is read back through the barcode alone, so both the card link and the
            // contact data must have been saved.
            Contact found = Contact.GetContactByBarcode(barcode);
            Assert.Equal("Rossi", found.LastName);
            Assert.Equal(barcode, found.FidelityCard.FidelityCardCode);
            using (FidelityEngine engine = FidelityEngine.CreateFidelityEngine(barcode))
            {
                Assert.Equal(CardStatus.Active, engine.GetCardInfo(barcode).CardInfo.CardStatus);
                // The engine's view of the contact must carry the same id that SaveContact
                // produced.
                Assert.Equal(found.ContactId, engine.GetContact(barcode).contactInfo.ContactId);
            }
        }

        [Fact]
        public void ACardEnrolledAtTheLoyaltyServiceIsFoundThereWithItsContact()
        {
            // The setting lives in the database; the finally block writes 'Always' back even when
            // an assertion fails.
            TestDatabase.Scalar("UPDATE Settings SET Value = 'WhenExternalCodeIsNull' WHERE KeyName = 'ContactEditingMode'");
            // Assigning StoreId again is what the next assertion relies on to see the updated
            // ContactEditingMode.
            PosApp.StoreId = 1;
            try
            {
                Assert.Equal("WhenExternalCodeIsNull", PosApp.ContactEditingMode);
                Contact contact = NewContact();
                // Gives the contact a unique external code before registration, so it is not
                // shared with contacts from earlier runs.
                contact.SetExternalCode("EXT" + Guid.NewGuid().ToString("N"));
                string barcode = NewBarcode("2800");
                using (Register(contact, 2, barcode)) { }

                // The customer id filled in by the registration form is expected to start with "M"
                // for this card type.
                Assert.StartsWith("M", contact.FidelityCustomerId);
                using (FidelityEngine engine = FidelityEngine.CreateFidelityEngine(barcode))
                {
                    // The barcode alone decides which engine type is created.
                    Assert.IsType<PromoEngine.Fidelity.EngageCRMFidelityEngine>(engine);
                    Assert.Equal(CardStatus.Active, engine.GetCardInfo(barcode).CardInfo.CardStatus);
                    Assert.Equal("anna@example.org", engine.GetContact(barcode).contactInfo.Email);
                }
            }
            finally
            {
                TestDatabase.Scalar("UPDATE Settings SET Value = 'Always' WHERE KeyName = 'ContactEditingMode'");
                PosApp.StoreId = 1;
            }
        }

        [Fact]
        public void ThePaybackPanelEnrolsANewPaybackCardAtTheLoyaltyService()
        {
            // A fresh barcode that the engine reports as not yet active, as checked below.
            string barcode = NewBarcode("3083");
            EnrollRequest request = NewContact().GetEnrollRequest();
            // The request built from the contact gets this barcode, so enrolment and later lookups
            // refer to the same card.
            request.barcode = barcode;
            using (FidelityEngine engine = FidelityEngine.CreateFidelityEngine(barcode))
            using (Form form = new Form())
            {
                FidelityResponse card = engine.GetCardInfo(barcode);
                Assert.Equal(CardStatus.Inactive, card.CardInfo.CardStatus);
                UserControls.PaybackUserControl panel = new UserControls.PaybackUserControl();
                form.Controls.Add(panel);
                form.Show();
                // This stays null unless the panel raises its event, and Assert.True(null) then
                // fails the test.
                bool? registered = null;
                panel.PayBackCardRegisterFinished += (s, isRegistered) => registered = isRegistered;
                // The parameters must be set before the terms box is checked and Register is
                // clicked.
                panel.SetParameters(card, request);
                ((CheckEdit)panel.Controls.Find("ceTerms", true)[0]).Checked = true;
                ((SimpleButton)panel.Controls.Find("sbRegister", true)[0]).PerformClick();

                Assert.True(registered);
                Assert.Equal(CardStatus.Active, engine.GetCardInfo(barcode).CardInfo.CardStatus);
                Assert.Equal("anna@example.org", engine.GetContact(barcode).contactInfo.Email);
            }
        }

        /// <summary>A sale of 45.50 with a card at till 9, or its refund; returns the receipt.</summary>
        static Guid InsertReceipt(string card, int number, int sign, Guid? originalReceiptId)
        {
            Guid receiptId = Guid.NewGuid();
            // Each receipt is at till 9. Its CreateTime is offset by its number in seconds, so
            // sales and refunds get distinct, ordered times. A sign of -1 with OriginalReceiptId
            // marks a refund of that sale.
            TestDatabase.ScalarAt("INSERT INTO Receipts (ReceiptId, StoreId, CashRegister, ReceiptNumber, TransactionSign, TotalAmount, CreateTime, CardBarcode, OriginalReceiptId) " +
                "VALUES (@p0, 1, 9, @p1, @p2, 45.5, @p3, @p4, @p5)", receiptId, number, sign, DateTime.Now.AddSeconds(number), card, originalReceiptId);
            // INSERT IGNORE lets every call run this without failing once the style row exists.
            TestDatabase.ScalarAt("INSERT IGNORE INTO Styles (StyleId, ProductId, ProductCode, ProductName) VALUES (9900, 'FID', 'FID', 'Fidelity test')");
            // One row and one payment of 45.50 each, matching the receipt total.
            TestDatabase.ScalarAt("INSERT INTO ReceiptRows (ReceiptId, RowIndex, StyleId, Quantity, GrossPrice, TotalDiscountValue, NetRowValueVatIncluded) VALUES (@p0, 1, 9900, 1, 45.5, 0, 45.5)", receiptId);
            TestDatabase.ScalarAt("INSERT INTO ReceiptPayments (ReceiptPaymentId, ReceiptId, PosPaymentTypeId, Amount) VALUES (@p0, @p1, 1, 45.5)", Guid.NewGuid(), receiptId);
            return receiptId;
        }

        static int Points(string barcode)
        {
            // A new engine for each read, so the points come from the stored card state.
            using (FidelityEngine engine = FidelityEngine.CreateFidelityEngine(barcode))
                return engine.GetCardInfo(barcode).CardInfo.AvailablePointsAmount;
        }

        [Fact]
        public void TheExporterAddsTheDaysSalePointsToTheCardsAndARefundTakesThemBack()
        {
            string own = NewBarcode("2900"), outside = NewBarcode("2800");
            using (Register(NewContact(), 1, own)) { }
            // The second card is enrolled directly through the engine's enrolment interface; a
            // null Error means it was accepted.
            using (FidelityEngine engine = FidelityEngine.CreateFidelityEngine(outside))
                Assert.Null(((PromoEngine.Fidelity.FidelityInterfaces.IEnrollCustomer)engine).Enroll(new EnrollRequest { barcode = outside }).Error);
            // The receipts below are written at till 9, and the till is moved to match before the
            // export runs.
            PosApp.CashRegister = 9;

            Guid ownSale = InsertReceipt(own, 1, 1, null), outsideSale = InsertReceipt(outside, 2, 1, null);
            FidelityExporter.ExportFidelityPoints();
            // A 45.50 sale is expected to give 45 points, so the fraction does not count toward
            // the balance.
            Assert.Equal(45, Points(own));
            Assert.Equal(45, Points(outside));
            // The export stamps the receipt, which the assertion shows is no longer DBNull
            // afterwards.
            Assert.NotEqual(DBNull.Value, TestDatabase.ScalarAt("SELECT FidelityPointsExportTime FROM Receipts WHERE ReceiptId = @p0", ownSale));

            // Each refund points back to its sale, and the second export takes the 45 points away
            // again, leaving 0.
            InsertReceipt(own, 3, -1, ownSale);
            InsertReceipt(outside, 4, -1, outsideSale);
            FidelityExporter.ExportFidelityPoints();
            Assert.Equal(0, Points(own));
            Assert.Equal(0, Points(outside));
        }

        [Theory]
        [InlineData(null, "CARD_NOT_FOUND")]
        [InlineData("IsBlocked = 1", "CARD_BLOCKED")]
        [InlineData("IsEnabled = 0", "CARD_INACTIVE")]
        public void AnUnknownBlockedOrInactiveCardGainsNoPoints(string state, string refusal)
        {
            string barcode = NewBarcode("2900");
            // With no state the card is never registered. Otherwise the state text is placed into
            // the UPDATE statement to block or disable the registered card.
            if (state != null)
            {
                using (Register(NewContact(), 1, barcode)) { }
                TestDatabase.ScalarAt("UPDATE FidelityCards SET " + state + " WHERE CardBarcode = @p0", barcode);
            }
            ShoppingCart cart = new ShoppingCart { PaybackCard = new PaybackCard(barcode, "COMMIT") };
            // One item of 20, so there is something to earn points on.
            cart.Items.Add(new CartItem { Quantity = 1, GrossUnitValueVatIncluded = 20 });
            using (FidelityEngine engine = FidelityEngine.CreateFidelityEngine(barcode))
            {
                // An unknown card has no CardInfo, hence the ?. and the expected null; the other
                // two cases map to Blocked and Inactive.
                Assert.Equal(refusal == "CARD_NOT_FOUND" ? (CardStatus?)null : refusal == "CARD_BLOCKED" ? CardStatus.Blocked : CardStatus.Inactive,
                    engine.GetCardInfo(barcode).CardInfo?.CardStatus);
                // AddPoints does not throw here; its refusal comes back as the error code.
                Assert.Equal(refusal, engine.AddPoints(cart, 0, null, 1).Error.Code);
            }
        }

        /// <summary>A contact with a card of the own engine and the voucher its card type's generator issues (10.00).</summary>
        static Voucher VoucherOfNewContact()
        {
            Contact contact = NewContact();
            using (Register(contact, 1, NewBarcode("2900"))) { }
            contact.GenerateVoucherForContact();
            // Generating the voucher must raise the contact's voucher count to exactly 1.
            Assert.Equal(1, Contact.GetContactByBarcode(contact.FidelityCard.FidelityCardCode).VoucherCount);
            // The code is found by the ContactId that Register stored, then loaded through
            // Voucher.GetVoucherByCode.
            return Voucher.GetVoucherByCode((string)TestDatabase.ScalarAt("SELECT VoucherCode FROM Vouchers WHERE ContactId = @p0", contact.ContactId));
        }

        static void Redeem(Voucher voucher, decimal amount)
        {
            using (SqlConnection connection = new SqlConnection(Cs))
            {
                connection.Open();
                // The transaction is committed only if Redeem returns. When Redeem throws, the
                // connection is disposed without a commit.
                SqlTransaction transaction = connection.BeginTransaction();
                voucher.Redeem(amount, connection, transaction);
                transaction.Commit();
            }
        }

        [Fact]
        public void AVoucherGeneratedForAContactIsRedeemedOnceAndThenRefused()
        {
            Voucher voucher = VoucherOfNewContact();
            Assert.Equal("ACTIVE", voucher.VoucherState);
            Assert.Equal(VoucherStates.Redemption, voucher.VoucherAction);
            Assert.Equal(10m, voucher.Amount);
            // Redeeming the whole 10.00 uses the voucher up.
            Redeem(voucher, 10m);

            Voucher again = Voucher.GetVoucherByCode(voucher.VoucherCode);
            Assert.Equal("USED", again.VoucherState);
            Assert.Equal(10m, again.UsedAmount);
            // A second redemption of even 1.00 throws, with the general voucher-used message.
            Assert.Equal(Resources.GeneralVoucherUsed, Assert.Throws<VoucherException>(() => Redeem(again, 1m)).IPOSErrorMessage);
            // An unknown code yields null rather than an exception.
            Assert.Null(Voucher.GetVoucherByCode("NO" + voucher.VoucherCode));
        }

        [Fact]
        public void AnExpiredVoucherIsRefused()
        {
            string code = VoucherOfNewContact().VoucherCode;
            // Moving the expiry to yesterday makes the freshly loaded voucher report EXPIRED and
            // refuse redemption.
            TestDatabase.ScalarAt("UPDATE Vouchers SET ExpireDate = @p0 WHERE VoucherCode = @p1", DateTime.Today.AddDays(-1), code);
            Voucher voucher = Voucher.GetVoucherByCode(code);
            Assert.Equal("EXPIRED", voucher.VoucherState);
            Assert.Equal(Resources.GeneralVoucherExpired, Assert.Throws<VoucherException>(() => Redeem(voucher, 1m)).IPOSErrorMessage);
        }
    }
}
