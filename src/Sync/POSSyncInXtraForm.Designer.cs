using SyncInLogDataSet = NorvoVik.DataSources.SyncInDataSet;
using SyncInLogDataSetTableAdapters = NorvoVik.DataSources.SyncInDataSetTableAdapters;

namespace NorvoVik.Sync {
	partial class POSSyncInXtraForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POSSyncInXtraForm));
			this.simpleButtonSyncIn = new DevExpress.XtraEditors.SimpleButton();
			this.label1 = new DevExpress.XtraEditors.LabelControl();
			this.gridControlLog = new DevExpress.XtraGrid.GridControl();
			this.syncInReadLogBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.syncInLogDataSet = new SyncInLogDataSet();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colOperationId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colLocalTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colText = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colApplicationLogType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colIsOk = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.syncInReadLogTableAdapter = new SyncInLogDataSetTableAdapters.SyncInReadLogTableAdapter();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.pictureEditResult = new DevExpress.XtraEditors.PictureEdit();
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPageMessages = new DevExpress.XtraTab.XtraTabPage();
			this.xtraTabPageErrors = new DevExpress.XtraTab.XtraTabPage();
			((System.ComponentModel.ISupportInitialize)(this.gridControlLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.syncInReadLogBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.syncInLogDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureEditResult.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// simpleButtonSyncIn
			// 
			this.simpleButtonSyncIn.Dock = System.Windows.Forms.DockStyle.Left;
			this.simpleButtonSyncIn.Location = new System.Drawing.Point(2, 2);
			this.simpleButtonSyncIn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.simpleButtonSyncIn.Name = "simpleButtonSyncIn";
			this.simpleButtonSyncIn.Size = new System.Drawing.Size(133, 50);
			this.simpleButtonSyncIn.TabIndex = 0;
			this.simpleButtonSyncIn.Text = "Start Sync In";
			this.simpleButtonSyncIn.Click += new System.EventHandler(this.simpleButtonSyncIn_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(155, 15);
			this.label1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(21, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Idle";
			// 
			// gridControlLog
			// 
			this.gridControlLog.DataSource = this.syncInReadLogBindingSource;
			this.gridControlLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlLog.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gridControlLog.Location = new System.Drawing.Point(0, 26);
			this.gridControlLog.MainView = this.gridView1;
			this.gridControlLog.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gridControlLog.Name = "gridControlLog";
			this.gridControlLog.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
			this.gridControlLog.Size = new System.Drawing.Size(878, 361);
			this.gridControlLog.TabIndex = 2;
			this.gridControlLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
			this.gridControlLog.VisibleChanged += new System.EventHandler(this.gridControlLog_VisibleChanged);
			// 
			// syncInReadLogBindingSource
			// 
			this.syncInReadLogBindingSource.DataMember = "SyncInReadLog";
			this.syncInReadLogBindingSource.DataSource = this.syncInLogDataSet;
			// 
			// syncInLogDataSet
			// 
			this.syncInLogDataSet.DataSetName = "SyncInLogDataSet";
			this.syncInLogDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOperationId,
            this.colLocalTime,
            this.colText,
            this.colApplicationLogType,
            this.colIsOk});
			this.gridView1.DetailHeight = 431;
			this.gridView1.GridControl = this.gridControlLog;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
			// 
			// colOperationId
			// 
			this.colOperationId.FieldName = "OperationId";
			this.colOperationId.MinWidth = 23;
			this.colOperationId.Name = "colOperationId";
			this.colOperationId.OptionsColumn.AllowEdit = false;
			this.colOperationId.OptionsColumn.FixedWidth = true;
			this.colOperationId.OptionsColumn.ReadOnly = true;
			this.colOperationId.Visible = true;
			this.colOperationId.VisibleIndex = 1;
			this.colOperationId.Width = 112;
			// 
			// colLocalTime
			// 
			this.colLocalTime.DisplayFormat.FormatString = "HH:mm:ss";
			this.colLocalTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colLocalTime.FieldName = "LocalTime";
			this.colLocalTime.MinWidth = 23;
			this.colLocalTime.Name = "colLocalTime";
			this.colLocalTime.OptionsColumn.AllowEdit = false;
			this.colLocalTime.OptionsColumn.FixedWidth = true;
			this.colLocalTime.OptionsColumn.ReadOnly = true;
			this.colLocalTime.Visible = true;
			this.colLocalTime.VisibleIndex = 0;
			this.colLocalTime.Width = 66;
			// 
			// colText
			// 
			this.colText.FieldName = "Text";
			this.colText.MinWidth = 23;
			this.colText.Name = "colText";
			this.colText.OptionsColumn.AllowEdit = false;
			this.colText.OptionsColumn.ReadOnly = true;
			this.colText.Visible = true;
			this.colText.VisibleIndex = 3;
			this.colText.Width = 474;
			// 
			// colApplicationLogType
			// 
			this.colApplicationLogType.FieldName = "ApplicationLogType";
			this.colApplicationLogType.MinWidth = 23;
			this.colApplicationLogType.Name = "colApplicationLogType";
			this.colApplicationLogType.Visible = true;
			this.colApplicationLogType.VisibleIndex = 2;
			this.colApplicationLogType.Width = 147;
			// 
			// colIsOk
			// 
			this.colIsOk.Caption = "Status";
			this.colIsOk.ColumnEdit = this.repositoryItemCheckEdit1;
			this.colIsOk.FieldName = "IsOk";
			this.colIsOk.MinWidth = 23;
			this.colIsOk.Name = "colIsOk";
			this.colIsOk.OptionsColumn.AllowEdit = false;
			this.colIsOk.OptionsColumn.FixedWidth = true;
			this.colIsOk.OptionsColumn.ReadOnly = true;
			this.colIsOk.Visible = true;
			this.colIsOk.VisibleIndex = 4;
			this.colIsOk.Width = 58;
			// 
			// repositoryItemCheckEdit1
			// 
			this.repositoryItemCheckEdit1.AutoHeight = false;
			this.repositoryItemCheckEdit1.Caption = "Check";
			this.repositoryItemCheckEdit1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
			this.repositoryItemCheckEdit1.ImageOptions.ImageChecked = global::NorvoVik.Properties.Resources.icon_accept;
			this.repositoryItemCheckEdit1.ImageOptions.ImageUnchecked = global::NorvoVik.Properties.Resources.icon_alert;
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			// 
			// syncInReadLogTableAdapter
			// 
			this.syncInReadLogTableAdapter.ClearBeforeFill = true;
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.pictureEditResult);
			this.panelControl1.Controls.Add(this.simpleButtonSyncIn);
			this.panelControl1.Controls.Add(this.label1);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl1.Location = new System.Drawing.Point(0, 387);
			this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(878, 54);
			this.panelControl1.TabIndex = 3;
			// 
			// pictureEditResult
			// 
			this.pictureEditResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureEditResult.EditValue = global::NorvoVik.Properties.Resources.icoOk;
			this.pictureEditResult.Location = new System.Drawing.Point(824, 0);
			this.pictureEditResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pictureEditResult.Name = "pictureEditResult";
			this.pictureEditResult.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
			this.pictureEditResult.Size = new System.Drawing.Size(55, 57);
			this.pictureEditResult.TabIndex = 3;
			this.pictureEditResult.Visible = false;
			// 
			// xtraTabControl1
			// 
			this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
			this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPageMessages;
			this.xtraTabControl1.Size = new System.Drawing.Size(878, 26);
			this.xtraTabControl1.TabIndex = 4;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageMessages,
            this.xtraTabPageErrors});
			this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
			// 
			// xtraTabPageMessages
			// 
			this.xtraTabPageMessages.ImageOptions.Image = global::NorvoVik.Properties.Resources.icon_accept;
			this.xtraTabPageMessages.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.xtraTabPageMessages.Name = "xtraTabPageMessages";
			this.xtraTabPageMessages.Size = new System.Drawing.Size(876, 0);
			this.xtraTabPageMessages.Text = "Messages";
			// 
			// xtraTabPageErrors
			// 
			this.xtraTabPageErrors.ImageOptions.Image = global::NorvoVik.Properties.Resources.icon_alert;
			this.xtraTabPageErrors.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.xtraTabPageErrors.Name = "xtraTabPageErrors";
			this.xtraTabPageErrors.Size = new System.Drawing.Size(876, 0);
			this.xtraTabPageErrors.Text = "Errors";
			// 
			// POSSyncInXtraForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(878, 441);
			this.Controls.Add(this.gridControlLog);
			this.Controls.Add(this.xtraTabControl1);
			this.Controls.Add(this.panelControl1);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("POSSyncInXtraForm.IconOptions.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "POSSyncInXtraForm";
			this.Text = "POS Sync In";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.POSSyncInXtraForm_FormClosing);
			this.Load += new System.EventHandler(this.POSSyncInXtraForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridControlLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.syncInReadLogBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.syncInLogDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureEditResult.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton simpleButtonSyncIn;
		private DevExpress.XtraEditors.LabelControl label1;
		private DevExpress.XtraGrid.GridControl gridControlLog;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private SyncInLogDataSetTableAdapters.SyncInReadLogTableAdapter syncInReadLogTableAdapter;
		private System.Windows.Forms.BindingSource syncInReadLogBindingSource;
		private SyncInLogDataSet syncInLogDataSet;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraGrid.Columns.GridColumn colOperationId;
		private DevExpress.XtraGrid.Columns.GridColumn colLocalTime;
		private DevExpress.XtraGrid.Columns.GridColumn colText;
		private DevExpress.XtraGrid.Columns.GridColumn colIsOk;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageMessages;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageErrors;
		private DevExpress.XtraEditors.PictureEdit pictureEditResult;
		private DevExpress.XtraGrid.Columns.GridColumn colApplicationLogType;
	}
}
