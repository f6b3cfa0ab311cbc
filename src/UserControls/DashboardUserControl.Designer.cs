namespace NorvoVik.UserControls
{
    partial class DashboardUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControlDashboard = new DevExpress.XtraEditors.PanelControl();
            this.dashboardViewerSales = new DevExpress.DashboardWin.DashboardViewer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlDashboard)).BeginInit();
            this.panelControlDashboard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardViewerSales)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlDashboard
            // 
            this.panelControlDashboard.Controls.Add(this.dashboardViewerSales);
            this.panelControlDashboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlDashboard.Location = new System.Drawing.Point(0, 0);
            this.panelControlDashboard.Name = "panelControlDashboard";
            this.panelControlDashboard.Size = new System.Drawing.Size(794, 601);
            this.panelControlDashboard.TabIndex = 33;
            // 
            // dashboardViewerSales
            // 
            this.dashboardViewerSales.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.dashboardViewerSales.Appearance.Options.UseBackColor = true;
            this.dashboardViewerSales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashboardViewerSales.Location = new System.Drawing.Point(2, 2);
            this.dashboardViewerSales.Name = "dashboardViewerSales";
            this.dashboardViewerSales.Size = new System.Drawing.Size(790, 597);
            this.dashboardViewerSales.TabIndex = 0;
            this.dashboardViewerSales.ConfigureDataConnection += new DevExpress.DashboardCommon.DashboardConfigureDataConnectionEventHandler(this.dashboardViewerSales_ConfigureDataConnection);
            this.dashboardViewerSales.CustomParameters += new DevExpress.DashboardCommon.CustomParametersEventHandler(this.dashboardViewerSales_CustomParameters);
            // 
            // DashboardUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControlDashboard);
            this.Name = "DashboardUserControl";
            this.Size = new System.Drawing.Size(794, 601);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlDashboard)).EndInit();
            this.panelControlDashboard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dashboardViewerSales)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControlDashboard;
        private DevExpress.DashboardWin.DashboardViewer dashboardViewerSales;
    }
}
