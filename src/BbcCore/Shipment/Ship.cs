namespace BbcCore.Shipment
{
    /// <summary>
    /// The shipment of an order to its client: the address it goes to, read from the order's
    /// contact, and the carrier that takes it (named in OrderCarrierForm).
    /// </summary>
    public class Ship
    {
        public class Address
        {
            public string name { get; set; }
            public string street1 { get; set; }
            public string zip { get; set; }
            public string city { get; set; }
            public string phone { get; set; }
            public string email { get; set; }
        }

        public Address to_address { get; private set; }

        /// <summary>The carrier's code and name once one is chosen.</summary>
        public string CarrierID { get; set; }
        public string CarrierName { get; set; }

        public void createShipment(IPosXPO.Orders order)
        {
            IPosXPO.Contacts client = order.ContactId;
            if (client == null)
                throw new System.Exception(NorvoVik.Properties.Resources.GeneralSelectContact);
            to_address = new Address
            {
                name = (client.FirstName + " " + client.LastName).Trim(),
                street1 = (client.StreetName + " " + client.StreetNumber).Trim(),
                zip = client.PostalCode,
                city = client.City,
                phone = client.Mobile ?? client.Tel,
                email = client.Email
            };
        }
    }
}
