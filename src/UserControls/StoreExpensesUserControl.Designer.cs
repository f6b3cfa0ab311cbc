namespace NorvoVik.UserControls
{
    partial class StoreExpensesUserControl
    {
        private DevExpress.XtraGrid.GridControl gcExpenses;
        private DevExpress.XtraGrid.Views.Grid.GridView gvExpenses;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateTime;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private DevExpress.XtraEditors.PanelControl panelControlExpense;
        private DevExpress.XtraEditors.LabelControl lcAmount;
        private DevExpress.XtraEditors.TextEdit teAmount;
        private DevExpress.XtraEditors.LabelControl lcNotes;
        private DevExpress.XtraEditors.TextEdit teNotes;
        private DevExpress.XtraEditors.SimpleButton sbSave;

        private void InitializeComponent()
        {
            this.gcExpenses = new DevExpress.XtraGrid.GridControl();
            this.gvExpenses = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControlExpense = new DevExpress.XtraEditors.PanelControl();
            this.lcAmount = new DevExpress.XtraEditors.LabelControl();
            this.teAmount = new DevExpress.XtraEditors.TextEdit();
            this.lcNotes = new DevExpress.XtraEditors.LabelControl();
            this.teNotes = new DevExpress.XtraEditors.TextEdit();
            this.sbSave = new DevExpress.XtraEditors.SimpleButton();
            this.panelControlExpense.SuspendLayout();
            this.SuspendLayout();
            this.gcExpenses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcExpenses.MainView = this.gvExpenses;
            this.gcExpenses.Name = "gcExpenses";
            this.gcExpenses.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvExpenses });
            this.gvExpenses.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colCreateTime, this.colAmount, this.colNotes });
            this.gvExpenses.GridControl = this.gcExpenses;
            this.gvExpenses.Name = "gvExpenses";
            this.gvExpenses.OptionsBehavior.Editable = false;
            this.gvExpenses.OptionsView.ShowGroupPanel = false;
            this.colCreateTime.FieldName = "CreateTime";
            this.colCreateTime.Name = "colCreateTime";
            this.colCreateTime.VisibleIndex = 0;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.VisibleIndex = 1;
            this.colNotes.FieldName = "Notes";
            this.colNotes.Name = "colNotes";
            this.colNotes.VisibleIndex = 2;
            this.panelControlExpense.Controls.AddRange(new System.Windows.Forms.Control[] { this.lcAmount, this.teAmount, this.lcNotes, this.teNotes, this.sbSave });
            this.panelControlExpense.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControlExpense.Name = "panelControlExpense";
            this.panelControlExpense.Size = new System.Drawing.Size(560, 150);
            this.lcAmount.Location = new System.Drawing.Point(10, 15);
            this.lcAmount.Name = "lcAmount";
            this.teAmount.Location = new System.Drawing.Point(150, 10);
            this.teAmount.Name = "teAmount";
            this.teAmount.Size = new System.Drawing.Size(200, 28);
            this.lcNotes.Location = new System.Drawing.Point(10, 55);
            this.lcNotes.Name = "lcNotes";
            this.teNotes.Location = new System.Drawing.Point(150, 50);
            this.teNotes.Name = "teNotes";
            this.teNotes.Size = new System.Drawing.Size(390, 28);
            this.sbSave.Location = new System.Drawing.Point(150, 100);
            this.sbSave.Name = "sbSave";
            this.sbSave.Size = new System.Drawing.Size(120, 40);
            this.sbSave.Click += new System.EventHandler(this.sbSave_Click);
            this.Controls.Add(this.gcExpenses);
            this.Controls.Add(this.panelControlExpense);
            this.Name = "StoreExpensesUserControl";
            this.Size = new System.Drawing.Size(560, 420);
            this.panelControlExpense.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
