using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace NorvoVik.UserControls
{
    partial class AdvancedFilterUserControl
    {
        private void InitializeComponent()
        {
            gcObjects = new GridControl { Name = "gcObjects", Dock = DockStyle.Fill };
            gvObjects = new GridView { Name = "gvObjects", RowHeight = 40 };
            colType = new GridColumn { Name = "colType", FieldName = "Type", Visible = true };
            colCode = new GridColumn { Name = "colCode", FieldName = "Code", Visible = true, Width = 150 };
            colName = new GridColumn { Name = "colName", FieldName = "Name", Visible = true, Width = 300 };
            panelControlButtons = new PanelControl { Name = "panelControlButtons", Dock = DockStyle.Bottom, Height = 50 };
            sbOk = new SimpleButton { Name = "sbOk", Dock = DockStyle.Right, Width = 150 };
            SuspendLayout();
            gvObjects.OptionsView.ShowGroupPanel = false;
            gvObjects.OptionsBehavior.Editable = false;
            gvObjects.Columns.AddRange(new[] { colType, colCode, colName });
            gcObjects.MainView = gvObjects;
            sbOk.Click += sbOk_Click;
            panelControlButtons.Controls.Add(sbOk);
            Controls.Add(gcObjects);
            Controls.Add(panelControlButtons);
            Name = "AdvancedFilterUserControl";
            Size = new System.Drawing.Size(600, 400);
            ResumeLayout(false);
        }

        private GridControl gcObjects;
        private GridView gvObjects;
        private GridColumn colType;
        private GridColumn colCode;
        private GridColumn colName;
        private PanelControl panelControlButtons;
        private SimpleButton sbOk;
    }
}
