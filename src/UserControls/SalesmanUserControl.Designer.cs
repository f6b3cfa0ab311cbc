namespace NorvoVik.UserControls
{
    partial class SalesmanUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.flowLayoutPanelSalesmen = new System.Windows.Forms.FlowLayoutPanel();
            this.mainPosDataSet = new NorvoVik.DataSources.MainPosDataSet();
            this.employeesViewTableAdapter = new NorvoVik.DataSources.MainPosDataSetTableAdapters.EmployeesViewTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.mainPosDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanelSalesmen
            // 
            this.flowLayoutPanelSalesmen.AutoScroll = true;
            this.flowLayoutPanelSalesmen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelSalesmen.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelSalesmen.Name = "flowLayoutPanelSalesmen";
            this.flowLayoutPanelSalesmen.Size = new System.Drawing.Size(450, 300);
            this.flowLayoutPanelSalesmen.TabIndex = 0;
            // 
            // mainPosDataSet
            // 
            this.mainPosDataSet.DataSetName = "MainPosDataSet";
            this.mainPosDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // employeesViewTableAdapter
            // 
            this.employeesViewTableAdapter.ClearBeforeFill = true;
            // 
            // SalesmanUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanelSalesmen);
            this.Name = "SalesmanUserControl";
            this.Size = new System.Drawing.Size(450, 300);
            ((System.ComponentModel.ISupportInitialize)(this.mainPosDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSalesmen;
        private NorvoVik.DataSources.MainPosDataSet mainPosDataSet;
        private NorvoVik.DataSources.MainPosDataSetTableAdapters.EmployeesViewTableAdapter employeesViewTableAdapter;
    }
}
