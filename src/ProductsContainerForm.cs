/*
 * A modal dialog that collects a container name, a container type id and notes. On load the
 * adapter fills the ProductContainerTypes table that feeds the type lookup. Ok copies the inputs
 * into the public fields and returns OK only when a type is chosen, and the caller reads those
 * fields afterwards.
 */
using System;
using System.Windows.Forms;
using BbcCore;

namespace NorvoVik
{
    public partial class ProductsContainerForm : Form
    {
        public ProductsContainerForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the resource strings replace the designer's fixed
            // English texts.
            SetCaptions();
        }

        private void SetCaptions()
        {
            Text = Properties.Resources.ProductsContainerForm_this_Text;
            labelControlContainerName.Text = Properties.Resources.ProductsContainerForm_labelControlContainerName_Text;
            labelControlContainerType.Text = Properties.Resources.ProductsContainerForm_labelControlContainerType_Text;
            labelControlNotes.Text = Properties.Resources.GeneralNotes;
            simpleButtonCancel.Text = Properties.Resources.GeneralCancel;
            simpleButtonOk.Text = Properties.Resources.GeneralOk;
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            if (lookUpEditContainerType.EditValue != null)
            {
                containerName = textEditContainerName.Text;
                // EditValue holds the lookup's ValueMember, ProductContainerTypeId, and the
                // unboxing cast assumes it is an int. Name and notes are not checked and may be
                // empty.
                containerType = (int) lookUpEditContainerType.EditValue;
                notes = memoEditNotes.Text;
                DialogResult = DialogResult.OK;
            }
            else
            {
                Messages.ShowMessageInfo(Properties.Resources.ProductsContainerMes1);
            }
        }

        private void ProductsContainerForm_Load(object sender, EventArgs e)
        {
            productContainerTypesTableAdapter.Fill(mainPosDataSet.ProductContainerTypes);
        }

        public int containerType;
        public string containerName;
        public string notes;
    }
}
