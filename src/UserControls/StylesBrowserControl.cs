/*
 * Defines three small data holders, each keeping the two strings passed to its constructor in
 * public fields that can later be overwritten; none checks its input, so null or empty strings are
 * stored as given.
 */
using NorvoVik.UserControls;
using System.Net.Http;
using System.Windows.Forms;
using System.Dynamic;
using DevExpress.Office.Utils;
using DevExpress.Xpo;
using Microsoft.Extensions.AI;
using DevExpress.XtraReports.UI;

namespace NorvoVik.UserControls
{
    /// <summary>
    /// Pairs a barcode with its caption, copied straight from the constructor arguments.
    /// </summary>
    public class StylesSelectedEventArgs
    {
        public string Barcode;
        public string Caption;

        public StylesSelectedEventArgs(string barcode, string caption)
        {
            this.Barcode = barcode;
            this.Caption = caption;
        }
    }

    /// <summary>
    /// Has the same barcode-and-caption shape as the class above but is a separate type.
    /// </summary>
    public class SubstituteProductEventArgs
    {
        public string Barcode;
        public string Caption;

        public SubstituteProductEventArgs(string barcode, string caption)
        {
            this.Barcode = barcode;
            this.Caption = caption;
        }
    }

    /// <summary>
    /// Pairs a product id with its description instead of a barcode.
    /// </summary>
    public class StyleMovementsPressedEventArgs
    {
        public string ProductId;

        public string ProductDescription;

        public StyleMovementsPressedEventArgs(string productId, string productDescription)
        {
            this.ProductId = productId;
            this.ProductDescription = productDescription;
        }
    }
}
