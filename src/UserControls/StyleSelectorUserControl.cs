/*
 * Loads a product's styles for the current store and rebuilds the panel with one button per row.
 * Each button's click raises StyleSelected with that row's style id and barcode. Calling
 * SetParameters again clears the old buttons first.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using NorvoVik.DataSources;
using NorvoVik.DataSources.ProductDetailsDataSetTableAdapters;

namespace NorvoVik.UserControls
{
    /// <summary>One button for each style (colour and size) of a product; a press raises StyleSelected.</summary>
    public partial class StyleSelectorUserControl : BaseUserControl
    {
        public event StyleSelectedEventHandler StyleSelected;

        public StyleSelectorUserControl()
        {
            InitializeComponent();
        }

        public void SetParameters(string productId)
        {
            ProductDetailsDataSet.POSGetProductDetailsDataTable styles = new POSGetProductDetailsTableAdapter().GetData(productId, PosApp.StoreId);
            // With no rows, the caption falls back to the product id itself.
            Caption = styles.Count == 0 ? productId : styles[0].ProductName;
            flowLayoutPanelStyles.Controls.Clear();
            foreach (ProductDetailsDataSet.POSGetProductDetailsRow style in styles)
            {
                // Convert.ToString turns a DBNull name into an empty string, and Trim removes the
                // leftover space. For example, "Red" with no size gives "Red".
                SimpleButton button = new SimpleButton { Width = 150, Height = 80, Text = string.Join(" ", new[] { style["ColorName"], style["SizeName"] }.Select(Convert.ToString)).Trim() };
                // Each loop pass captures its own row, so every button reports its own style.
                button.Click += (s, e) => StyleSelected?.Invoke(this, new StyleSelectedEventArgs(style.StyleId, style.Barcode));
                flowLayoutPanelStyles.Controls.Add(button);
            }
        }
    }
}
