using System.Drawing;
using DevExpress.XtraEditors;

namespace NorvoVik.UserControls
{
    partial class ProductsFilterUserControl
    {
        private void InitializeComponent()
        {
            labelControlCode = new LabelControl { Name = "labelControlCode", Location = new Point(5, 10), Size = new Size(120, 23) };
            teCode = new TextEdit { Name = "teCode", Location = new Point(133, 5), Size = new Size(301, 32), TabIndex = 0 };
            labelControlDescription = new LabelControl { Name = "labelControlDescription", Location = new Point(5, 48), Size = new Size(120, 23) };
            teDescription = new TextEdit { Name = "teDescription", Location = new Point(133, 43), Size = new Size(301, 32), TabIndex = 1 };
            labelControlFamily = new LabelControl { Name = "labelControlFamily", Location = new Point(5, 86), Size = new Size(120, 23) };
            teFamily = new TextEdit { Name = "teFamily", Location = new Point(133, 81), Size = new Size(301, 32), TabIndex = 2 };
            sbLoad = new SimpleButton { Name = "sbLoad", Location = new Point(133, 130), Size = new Size(140, 40), TabIndex = 3 };
            sbClear = new SimpleButton { Name = "sbClear", Location = new Point(294, 130), Size = new Size(140, 40), TabIndex = 4 };
            SuspendLayout();
            teCode.KeyPress += textEdit_KeyPress;
            teDescription.KeyPress += textEdit_KeyPress;
            teFamily.KeyPress += textEdit_KeyPress;
            sbLoad.Click += sbLoad_Click;
            sbClear.Click += sbClear_Click;
            Controls.AddRange(new System.Windows.Forms.Control[] { labelControlCode, teCode, labelControlDescription, teDescription, labelControlFamily, teFamily, sbLoad, sbClear });
            Name = "ProductsFilterUserControl";
            Size = new Size(450, 190);
            ResumeLayout(false);
        }

        private LabelControl labelControlCode;
        private TextEdit teCode;
        private LabelControl labelControlDescription;
        private TextEdit teDescription;
        private LabelControl labelControlFamily;
        private TextEdit teFamily;
        private SimpleButton sbLoad;
        private SimpleButton sbClear;
    }
}
