/*
 * Multiplies length by width, and by height too for volume units, into a disabled total box as the
 * user types. On load it asks Formatting for the unit type of the given id, uses it in the title
 * and total label, sets the input masks, and shows only the fields that type needs. Each edit runs
 * measureChanged, which picks the calculation by that type; OK rounds the last result and closes
 * with DialogResult.OK.
 */
using BbcCore;
using System;
using System.Windows.Forms;

namespace NorvoVik {
    public partial class VolumeCalculatorForm : Form {
        readonly int unitOfMeasureId;
        /// <summary>
        /// Last computed area or volume, written by the calculate methods and rounded by
        /// sbOk_Click.
        /// </summary>
        decimal inputValue;
        string unitOfMeasureType;

        public VolumeCalculatorForm(int unitOfMeasureId) {
            InitializeComponent();
            this.unitOfMeasureId = unitOfMeasureId;
        }

        private void VolumeCalculatorForm_Load(object sender, EventArgs e) {
            unitOfMeasureType = Formatting.GetUnitOfMeasureType(unitOfMeasureId);
            lcTotal.Text = unitOfMeasureType;
            this.Text = Properties.Resources.GeneralCalculate + unitOfMeasureType;

            teWidth.EditValue = null;
            teLength.EditValue = null;
            teHeight.EditValue = null;

            Formatting.SetMaskFormat(teLength, unitOfMeasureId);
            Formatting.SetMaskFormat(teHeight, unitOfMeasureId);
            Formatting.SetMaskFormat(teWidth, unitOfMeasureId);

            if (unitOfMeasureType != null) {
                // A type other than "Area" or "Volume" leaves the panel hidden; a null type skips
                // this block and keeps the designer's visibility.
                pcUnitOfMeasure.Visible = false;
                if (unitOfMeasureType == "Area") {
                    pcUnitOfMeasure.Visible = true;
                    teHeight.Visible = false;
                    lcHeigth.Visible = false;
                }
                else if (unitOfMeasureType == "Volume") {
                    pcUnitOfMeasure.Visible = true;
                    teHeight.Visible = true;
                    lcHeigth.Visible = true;
                }
            }
        }

        private void measureChanged(object sender, EventArgs e) {
            try {
                if (unitOfMeasureType == "Area")
                    CalculateArea();
                else if (unitOfMeasureType == "Volume")
                    CalculateVolume();
            }
            catch (Exception ex) {
                // A failed conversion is only logged, so the total keeps its previous value.
                LogHandling.LogMessageToDisk(ex.Message);
            }
        }
        
        void CalculateArea() {
            // Starts at 1, so the total shows 1 until all needed fields have text; length 2.5 and
            // width 4 give 10.
            inputValue = 1;
            if (!String.IsNullOrEmpty(teLength.Text) && !String.IsNullOrEmpty(teWidth.Text)) {
                inputValue = Convert.ToDecimal(teLength.Text) * Convert.ToDecimal(teWidth.Text);
            }
            teTotal.EditValue = inputValue;
        }
        
        void CalculateVolume() {
            inputValue = 1;
            if (!String.IsNullOrEmpty(teLength.Text) && !String.IsNullOrEmpty(teWidth.Text) && !String.IsNullOrEmpty(teHeight.Text)) {
                inputValue = Convert.ToDecimal(teLength.Text) * Convert.ToDecimal(teWidth.Text) * Convert.ToDecimal(teHeight.Text);
            }
            teTotal.EditValue = inputValue;
        }

        private void sbCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }
        
        private void sbOk_Click(object sender, EventArgs e) {
            // Math.Round on a decimal rounds halves to even, so 2.345 becomes 2.34.
            inputValue = Math.Round(inputValue, 2);
            DialogResult = DialogResult.OK;
        }
    }
}
