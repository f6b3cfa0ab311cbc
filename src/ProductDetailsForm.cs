/*
 * Hosts the product details user control in a maximized window and reports the chosen style back
 * to the caller. The constructor loads the product through SetParameters and then subscribes to
 * the control's events. A style selection stores its barcode in the public barcode field and sets
 * DialogResult to OK, which ends a modal ShowDialog. A focus change only retitles the window.
 */
using System;
using System.Windows.Forms;
using BbcCore;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using NorvoVik.UserControls;

namespace NorvoVik
{
    public partial class ProductDetailsForm : XtraForm
    {
        public ProductDetailsForm(string productId)
        {
            InitializeComponent();
            Text = Properties.Resources.GeneralProductDetails;
            productDetailsUserControl1.simpleButtonCancel.Visible = true;
            WindowState = FormWindowState.Maximized;
            try
            {
                productDetailsUserControl1.SetParameters(productId);

                // If SetParameters throws, execution jumps to the catch block and these two
                // handlers are never attached.
                productDetailsUserControl1.StylesSelected += ProductDetailsUserControl1_StylesSelected;
                productDetailsUserControl1.FocusedStyleChanged += ProductDetailsUserControl1_FocusedStyleChanged;
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }
        void ProductDetailsUserControl1_FocusedStyleChanged(object sender, StylesSelectedEventArgs e)
        {
            Text = e.Caption;
        }


        private void ProductDetailsUserControl1_CloseForm(object sender, EventArgs e)
        {
            try
            {
                barcode = productDetailsUserControl1.barcode;
            }
            catch (Exception ex)
            {
                ErrorHandling.HandleException(ex);
            }
        }

        void ProductDetailsUserControl1_StylesSelected(object sender, StylesSelectedEventArgs e)
        {
            barcode = e.Barcode;
            Text = e.Caption;
            DialogResult = DialogResult.OK;
        }

        public string barcode;

    }
}
