namespace NorvoVik
{
    partial class ProductsContainerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.labelControlContainerName = new DevExpress.XtraEditors.LabelControl();
            this.textEditContainerName = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlNotes = new DevExpress.XtraEditors.LabelControl();
            this.memoEditNotes = new DevExpress.XtraEditors.MemoEdit();
            this.labelControlContainerType = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEditContainerType = new DevExpress.XtraEditors.LookUpEdit();
            this.productContainerTypesBindingSource = new System.Windows.Forms.BindingSource();
            this.mainPosDataSet = new NorvoVik.DataSources.MainPosDataSet();
            this.productContainerTypesTableAdapter = new NorvoVik.DataSources.MainPosDataSetTableAdapters.ProductContainerTypesTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.textEditContainerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditContainerType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productContainerTypesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPosDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlContainerName
            // 
            this.labelControlContainerName.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlContainerName.Location = new System.Drawing.Point(18, 38);
            this.labelControlContainerName.Margin = new System.Windows.Forms.Padding(4);
            this.labelControlContainerName.Name = "labelControlContainerName";
            this.labelControlContainerName.Size = new System.Drawing.Size(120, 19);
            this.labelControlContainerName.TabIndex = 0;
            this.labelControlContainerName.Text = "Container Name:";
            // 
            // textEditContainerName
            // 
            this.textEditContainerName.Location = new System.Drawing.Point(159, 34);
            this.textEditContainerName.Margin = new System.Windows.Forms.Padding(4);
            this.textEditContainerName.Name = "textEditContainerName";
            this.textEditContainerName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.textEditContainerName.Properties.Appearance.Options.UseFont = true;
            this.textEditContainerName.Size = new System.Drawing.Size(399, 26);
            this.textEditContainerName.TabIndex = 1;
            // 
            // simpleButtonOk
            // 
            this.simpleButtonOk.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.simpleButtonOk.Appearance.Options.UseFont = true;
            this.simpleButtonOk.Location = new System.Drawing.Point(208, 321);
            this.simpleButtonOk.Margin = new System.Windows.Forms.Padding(4);
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Size = new System.Drawing.Size(106, 59);
            this.simpleButtonOk.TabIndex = 6;
            this.simpleButtonOk.Text = "Ok";
            this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.simpleButtonCancel.Appearance.Options.UseFont = true;
            this.simpleButtonCancel.Location = new System.Drawing.Point(322, 321);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(106, 59);
            this.simpleButtonCancel.TabIndex = 7;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // labelControlNotes
            // 
            this.labelControlNotes.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlNotes.Location = new System.Drawing.Point(18, 114);
            this.labelControlNotes.Margin = new System.Windows.Forms.Padding(4);
            this.labelControlNotes.Name = "labelControlNotes";
            this.labelControlNotes.Size = new System.Drawing.Size(46, 19);
            this.labelControlNotes.TabIndex = 4;
            this.labelControlNotes.Text = "Notes:";
            // 
            // memoEditNotes
            // 
            this.memoEditNotes.Location = new System.Drawing.Point(159, 110);
            this.memoEditNotes.Margin = new System.Windows.Forms.Padding(4);
            this.memoEditNotes.Name = "memoEditNotes";
            this.memoEditNotes.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.memoEditNotes.Properties.Appearance.Options.UseFont = true;
            this.memoEditNotes.Size = new System.Drawing.Size(399, 162);
            this.memoEditNotes.TabIndex = 5;
            // 
            // labelControlContainerType
            // 
            this.labelControlContainerType.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlContainerType.Location = new System.Drawing.Point(18, 76);
            this.labelControlContainerType.Margin = new System.Windows.Forms.Padding(4);
            this.labelControlContainerType.Name = "labelControlContainerType";
            this.labelControlContainerType.Size = new System.Drawing.Size(114, 19);
            this.labelControlContainerType.TabIndex = 2;
            this.labelControlContainerType.Text = "Container Type:";
            // 
            // lookUpEditContainerType
            // 
            this.lookUpEditContainerType.Location = new System.Drawing.Point(159, 72);
            this.lookUpEditContainerType.Margin = new System.Windows.Forms.Padding(4);
            this.lookUpEditContainerType.Name = "lookUpEditContainerType";
            this.lookUpEditContainerType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lookUpEditContainerType.Properties.Appearance.Options.UseFont = true;
            this.lookUpEditContainerType.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lookUpEditContainerType.Properties.AppearanceDropDown.Options.UseFont = true;
            serializableAppearanceObject1.Font = new System.Drawing.Font("Tahoma", 12F);
            serializableAppearanceObject1.Options.UseFont = true;
            this.lookUpEditContainerType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.lookUpEditContainerType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ContainerType", "Container Type", 84, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lookUpEditContainerType.Properties.DataSource = this.productContainerTypesBindingSource;
            this.lookUpEditContainerType.Properties.DisplayMember = "ContainerType";
            this.lookUpEditContainerType.Properties.NullText = "";
            this.lookUpEditContainerType.Properties.ValueMember = "ProductContainerTypeId";
            this.lookUpEditContainerType.Size = new System.Drawing.Size(399, 26);
            this.lookUpEditContainerType.TabIndex = 3;
            // 
            // productContainerTypesBindingSource
            // 
            this.productContainerTypesBindingSource.DataMember = "ProductContainerTypes";
            this.productContainerTypesBindingSource.DataSource = this.mainPosDataSet;
            // 
            // mainPosDataSet
            // 
            this.mainPosDataSet.DataSetName = "MainPosDataSet";
            this.mainPosDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // productContainerTypesTableAdapter
            // 
            this.productContainerTypesTableAdapter.ClearBeforeFill = true;
            // 
            // ProductsContainerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(592, 398);
            this.Controls.Add(this.labelControlNotes);
            this.Controls.Add(this.memoEditNotes);
            this.Controls.Add(this.labelControlContainerType);
            this.Controls.Add(this.lookUpEditContainerType);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.Controls.Add(this.textEditContainerName);
            this.Controls.Add(this.labelControlContainerName);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ProductsContainerForm";
            this.Text = "Products Container";
            this.Load += new System.EventHandler(this.ProductsContainerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEditContainerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditContainerType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productContainerTypesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPosDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlContainerName;
        private DevExpress.XtraEditors.TextEdit textEditContainerName;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.LabelControl labelControlNotes;
        private DevExpress.XtraEditors.MemoEdit memoEditNotes;
        private DevExpress.XtraEditors.LabelControl labelControlContainerType;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditContainerType;
        private DataSources.MainPosDataSet mainPosDataSet;
        private System.Windows.Forms.BindingSource productContainerTypesBindingSource;
        private DataSources.MainPosDataSetTableAdapters.ProductContainerTypesTableAdapter productContainerTypesTableAdapter;
    }
}
