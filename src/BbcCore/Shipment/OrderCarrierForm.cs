/*
 * Dialog that shows a shipment's destination and takes a carrier and a tracking number. Pressing
 * OK with both filled copies the trimmed carrier text into the shipment's CarrierID and
 * CarrierName, then closes with DialogResult.OK. The tracking number is not written into the
 * shipment; the caller reads it from TrackingNumber.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoVik.Properties;

namespace BbcCore
{
    /// <summary>
    /// Shows where the shipment goes and takes the carrier that collects it and the tracking number
    /// it gave; OK only with both.
    /// </summary>
    public class OrderCarrierForm : XtraForm
    {
        private readonly TextEdit teCarrier = new TextEdit { Name = "teCarrier", Dock = DockStyle.Top };
        private readonly TextEdit teTrackingNumber = new TextEdit { Name = "teTrackingNumber", Dock = DockStyle.Top };

        public OrderCarrierForm(Shipment.Ship shipment)
        {
            Text = Resources.GeneralRequestCarrier;
            ClientSize = new System.Drawing.Size(420, 200);
            SimpleButton ok = new SimpleButton { Name = "sbOk", Text = Resources.GeneralOk, Dock = DockStyle.Bottom };
            ok.Click += (s, e) =>
            {
                // If either box is empty or blank, the click does nothing: the dialog stays open
                // and no message is shown.
                if (string.IsNullOrWhiteSpace(CarrierId) || string.IsNullOrWhiteSpace(TrackingNumber))
                    return;
                shipment.CarrierID = shipment.CarrierName = CarrierId;
                DialogResult = DialogResult.OK;
            };
            // Top-docked controls stack in reverse order of adding. On screen the address comes
            // first, then the carrier label and box, then the tracking label and box, with OK
            // docked at the bottom.
            Controls.Add(teTrackingNumber);
            Controls.Add(new LabelControl { Text = Resources.GeneralDelivery + " " + Resources.GeneralCode, Dock = DockStyle.Top });
            Controls.Add(teCarrier);
            Controls.Add(new LabelControl { Text = Resources.GeneralRequestCarrier, Dock = DockStyle.Top });
            // to_address is set only by Ship.createShipment, so that must have run before this
            // form is built. A null part still leaves its place between the commas.
            Controls.Add(new LabelControl { Name = "lcAddress", Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.Vertical,
                Text = string.Join(", ", shipment.to_address.name, shipment.to_address.street1, shipment.to_address.zip + " " + shipment.to_address.city, shipment.to_address.email) });
            Controls.Add(ok);
        }

        /// <summary>
        /// The ?. operator yields null for a null Text, and the OK handler treats that the same as
        /// blank.
        /// </summary>
        public string CarrierId => teCarrier.Text?.Trim();

        public string TrackingNumber => teTrackingNumber.Text?.Trim();
    }
}
