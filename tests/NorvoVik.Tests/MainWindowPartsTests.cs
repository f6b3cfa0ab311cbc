/*
 * Saves a contact through the promotion engine's contact helper and reads it back by its fidelity
 * card as the till's own Contact. The test checks that the stored contact has a number. The
 * constructor points every PosApp connection string at the test database and uses store 1, till 1.
 */
using System;
using Newtonsoft.Json;
using Xunit;

namespace NorvoVik.Tests
{
    /// <summary>The pieces of the main window's screens part that work on their own.</summary>
    public class MainWindowPartsTests
    {
        public MainWindowPartsTests()
        {
            PosApp.LocalConnectionString = PosApp.RemoteConnectionString = PosApp.CentralServerConnectionString = TestDatabase.ConnectionString;
            PosApp.StoreId = 1;
            PosApp.CashRegister = 1;
        }

        [Fact]
        public void FidelityEngineContactIsStoredWithItsCard()
        {
            string card = FidelityTests.NewBarcode("2900");
            PromoEngine.Contact engineContact = new PromoEngine.Contact { FirstName = "Gino", LastName = "Verdi", FidelityCardCode = card, CountryId = 1 };
            BbcCore.Helpers.ContactsHelper.CreateUpdate(engineContact, BbcCore.Defaults.CreateStoreServerUnitOfWork());
            Contact stored = Contact.GetContactByBarcode(card);
            Assert.Equal("Verdi", stored.LastName);
            Assert.NotEqual(0, stored.NumericId);
        }
    }
}
