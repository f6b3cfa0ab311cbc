using System;
using System.Data;
using NorvoVik;

namespace PromoEngine
{
    /// <summary>The promotion engine of a store, on its store server and the central server.</summary>
    public class Engine
    {
        private readonly string remoteConnectionString;

        public Engine(string remoteConnectionString, string centralConnectionString, int storeId)
        {
            this.remoteConnectionString = remoteConnectionString;
        }

        /// <summary>Completes each item from its style: product code, barcode and VAT when the row lacks them.</summary>
        public void RetrieveCartItemsProperties(ShoppingCart cart)
        {
            foreach (CartItem item in cart.Items)
            {
                DataRow style = PosApp.FirstRow("SELECT ProductCode, Barcode, VatId FROM Styles WHERE StyleId = @Id", item.StyleId, remoteConnectionString);
                if (style == null)
                    continue;
                if (string.IsNullOrEmpty(item.ProductCode))
                    item.ProductCode = style["ProductCode"] as string;
                if (string.IsNullOrEmpty(item.Barcode))
                    item.Barcode = style["Barcode"] as string;
                if (item.VatId == null)
                    item.VatId = style["VatId"] as int?;
            }
        }
    }
}
