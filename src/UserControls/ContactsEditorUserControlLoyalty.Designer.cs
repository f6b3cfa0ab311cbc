namespace NorvoVik.UserControls
{
    partial class ContactsEditorUserControlLoyalty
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactsEditorUserControlLoyalty));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.contactClustersUserControl1 = new BbcCore.UserControls.ContactClustersUserControl();
            this.lueFidelityCardType = new DevExpress.XtraEditors.LookUpEdit();
            this.fidelityCardTypesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.contactsEditorDataSet = new NorvoVik.DataSources.ContactsEditorDataSet();
            this.sbAlreadyExistingContacts = new DevExpress.XtraEditors.SimpleButton();
            this.lcItemInfo = new DevExpress.XtraEditors.LabelControl();
            this.rgSensitiveData = new DevExpress.XtraEditors.RadioGroup();
            this.rgMarkNotification = new DevExpress.XtraEditors.RadioGroup();
            this.rgAuthThirdPartiesAnalysis = new DevExpress.XtraEditors.RadioGroup();
            this.teQuickInsert = new BbcCore.AutoCompleteTextBox();
            this.teBirthPlace = new DevExpress.XtraEditors.TextEdit();
            this.contactsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.meNotes = new DevExpress.XtraEditors.MemoEdit();
            this.teCard = new DevExpress.XtraEditors.TextEdit();
            this.teTel = new DevExpress.XtraEditors.TextEdit();
            this.teFirstName = new DevExpress.XtraEditors.TextEdit();
            this.deBirthDate = new DevExpress.XtraEditors.DateEdit();
            this.teLastName = new DevExpress.XtraEditors.TextEdit();
            this.teMobile = new DevExpress.XtraEditors.TextEdit();
            this.teFiscalCode = new DevExpress.XtraEditors.TextEdit();
            this.teStreetName = new DevExpress.XtraEditors.TextEdit();
            this.teStreetNumber = new DevExpress.XtraEditors.TextEdit();
            this.teAppartmentNumber = new DevExpress.XtraEditors.TextEdit();
            this.teCity = new DevExpress.XtraEditors.TextEdit();
            this.tePostalCode = new DevExpress.XtraEditors.TextEdit();
            this.teRegionCode = new DevExpress.XtraEditors.TextEdit();
            this.teFax = new DevExpress.XtraEditors.TextEdit();
            this.teEmail = new DevExpress.XtraEditors.TextEdit();
            this.rbGender = new DevExpress.XtraEditors.RadioGroup();
            this.lueCountry = new DevExpress.XtraEditors.LookUpEdit();
            this.countriesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rgMarketingAnalysis = new DevExpress.XtraEditors.RadioGroup();
            this.sbRegisterFidelity = new DevExpress.XtraEditors.SimpleButton();
            this.deBirthdateChild1 = new DevExpress.XtraEditors.DateEdit();
            this.deBirthdateChild2 = new DevExpress.XtraEditors.DateEdit();
            this.deBirthdateChild3 = new DevExpress.XtraEditors.DateEdit();
            this.lciRegisterFidelityCard = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciEmail = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLastName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBirthDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFiscalCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStreetName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCity = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStreetNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPostalCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMobile = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCard = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFirstName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciQuickInsert = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNotes = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciItemInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAlreadyExistingContacts = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSensitiveData = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMarketingAnalysis = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciContactClusters = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBirthdateChild = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciBirthdateChild2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBirthdateChild3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCountry = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciApartmentNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRegion = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFax = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBirthPlace = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSex = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMarkNotification = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMarketingThirdParties = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciInfo = new DevExpress.XtraEditors.LabelControl();
            this.acceptCancelUserControl1 = new AcceptCancelUserControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.countriesTableAdapter = new NorvoVik.DataSources.ContactsEditorDataSetTableAdapters.CountriesTableAdapter();
            this.fidelityCardTypesTableAdapter = new NorvoVik.DataSources.ContactsEditorDataSetTableAdapters.FidelityCardTypesTableAdapter();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueFidelityCardType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fidelityCardTypesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsEditorDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgSensitiveData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgMarkNotification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAuthThirdPartiesAnalysis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teQuickInsert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBirthPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFiscalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStreetName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStreetNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAppartmentNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePostalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRegionCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbGender.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.countriesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgMarketingAnalysis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild3.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRegisterFidelityCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFiscalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStreetName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStreetNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPostalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMobile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciQuickInsert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciItemInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAlreadyExistingContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSensitiveData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarketingAnalysis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciContactClusters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthdateChild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthdateChild2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthdateChild3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciApartmentNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRegion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthPlace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarkNotification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarketingThirdParties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.contactClustersUserControl1);
            this.layoutControl1.Controls.Add(this.lueFidelityCardType);
            this.layoutControl1.Controls.Add(this.sbAlreadyExistingContacts);
            this.layoutControl1.Controls.Add(this.lcItemInfo);
            this.layoutControl1.Controls.Add(this.rgSensitiveData);
            this.layoutControl1.Controls.Add(this.rgMarkNotification);
            this.layoutControl1.Controls.Add(this.rgAuthThirdPartiesAnalysis);
            this.layoutControl1.Controls.Add(this.teQuickInsert);
            this.layoutControl1.Controls.Add(this.teBirthPlace);
            this.layoutControl1.Controls.Add(this.meNotes);
            this.layoutControl1.Controls.Add(this.teCard);
            this.layoutControl1.Controls.Add(this.teTel);
            this.layoutControl1.Controls.Add(this.teFirstName);
            this.layoutControl1.Controls.Add(this.deBirthDate);
            this.layoutControl1.Controls.Add(this.teLastName);
            this.layoutControl1.Controls.Add(this.teMobile);
            this.layoutControl1.Controls.Add(this.teFiscalCode);
            this.layoutControl1.Controls.Add(this.teStreetName);
            this.layoutControl1.Controls.Add(this.teStreetNumber);
            this.layoutControl1.Controls.Add(this.teAppartmentNumber);
            this.layoutControl1.Controls.Add(this.teCity);
            this.layoutControl1.Controls.Add(this.tePostalCode);
            this.layoutControl1.Controls.Add(this.teRegionCode);
            this.layoutControl1.Controls.Add(this.teFax);
            this.layoutControl1.Controls.Add(this.teEmail);
            this.layoutControl1.Controls.Add(this.rbGender);
            this.layoutControl1.Controls.Add(this.lueCountry);
            this.layoutControl1.Controls.Add(this.rgMarketingAnalysis);
            this.layoutControl1.Controls.Add(this.sbRegisterFidelity);
            this.layoutControl1.Controls.Add(this.deBirthdateChild1);
            this.layoutControl1.Controls.Add(this.deBirthdateChild2);
            this.layoutControl1.Controls.Add(this.deBirthdateChild3);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.layoutControl1.Font = new System.Drawing.Font("Tahoma", 14F);
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciRegisterFidelityCard});
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(795, 171, 655, 688);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(750, 476);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // contactClustersUserControl1
            // 
            this.contactClustersUserControl1.Location = new System.Drawing.Point(172, 249);
            this.contactClustersUserControl1.Name = "contactClustersUserControl1";
            this.contactClustersUserControl1.Size = new System.Drawing.Size(748, 26);
            this.contactClustersUserControl1.TabIndex = 17;
            // 
            // lueFidelityCardType
            // 
            this.lueFidelityCardType.Enabled = false;
            this.lueFidelityCardType.Location = new System.Drawing.Point(468, 219);
            this.lueFidelityCardType.MaximumSize = new System.Drawing.Size(0, 26);
            this.lueFidelityCardType.MinimumSize = new System.Drawing.Size(26, 26);
            this.lueFidelityCardType.Name = "lueFidelityCardType";
            this.lueFidelityCardType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lueFidelityCardType.Properties.Appearance.Options.UseFont = true;
            this.lueFidelityCardType.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lueFidelityCardType.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lueFidelityCardType.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lueFidelityCardType.Properties.AppearanceFocused.Options.UseFont = true;
            this.lueFidelityCardType.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lueFidelityCardType.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lueFidelityCardType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueFidelityCardType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 51, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lueFidelityCardType.Properties.DataSource = this.fidelityCardTypesBindingSource;
            this.lueFidelityCardType.Properties.DisplayMember = "Name";
            this.lueFidelityCardType.Properties.NullText = "";
            this.lueFidelityCardType.Properties.ValueMember = "Id";
            this.lueFidelityCardType.Size = new System.Drawing.Size(452, 26);
            this.lueFidelityCardType.StyleController = this.layoutControl1;
            this.lueFidelityCardType.TabIndex = 36;
            // 
            // fidelityCardTypesBindingSource
            // 
            this.fidelityCardTypesBindingSource.DataMember = "FidelityCardTypes";
            this.fidelityCardTypesBindingSource.DataSource = this.contactsEditorDataSet;
            // 
            // contactsEditorDataSet
            // 
            this.contactsEditorDataSet.DataSetName = "ContactsEditorDataSet";
            this.contactsEditorDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // sbAlreadyExistingContacts
            // 
            this.sbAlreadyExistingContacts.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbAlreadyExistingContacts.Appearance.Options.UseFont = true;
            this.sbAlreadyExistingContacts.Location = new System.Drawing.Point(468, 415);
            this.sbAlreadyExistingContacts.Name = "sbAlreadyExistingContacts";
            this.sbAlreadyExistingContacts.Size = new System.Drawing.Size(452, 24);
            this.sbAlreadyExistingContacts.StyleController = this.layoutControl1;
            this.sbAlreadyExistingContacts.TabIndex = 33;
            this.sbAlreadyExistingContacts.Text = "There are no contacts with this data";
            this.sbAlreadyExistingContacts.Visible = false;
            // 
            // lcItemInfo
            // 
            this.lcItemInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcItemInfo.Appearance.Options.UseFont = true;
            this.lcItemInfo.Location = new System.Drawing.Point(105, 415);
            this.lcItemInfo.Name = "lcItemInfo";
            this.lcItemInfo.Size = new System.Drawing.Size(359, 32);
            this.lcItemInfo.StyleController = this.layoutControl1;
            this.lcItemInfo.TabIndex = 31;
            // 
            // rgSensitiveData
            // 
            this.rgSensitiveData.Location = new System.Drawing.Point(172, 279);
            this.rgSensitiveData.Name = "rgSensitiveData";
            this.rgSensitiveData.Properties.Columns = 2;
            this.rgSensitiveData.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Accept"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Deny")});
            this.rgSensitiveData.Size = new System.Drawing.Size(292, 25);
            this.rgSensitiveData.StyleController = this.layoutControl1;
            this.rgSensitiveData.TabIndex = 18;
            // 
            // rgMarkNotification
            // 
            this.rgMarkNotification.Location = new System.Drawing.Point(628, 279);
            this.rgMarkNotification.Name = "rgMarkNotification";
            this.rgMarkNotification.Properties.Columns = 2;
            this.rgMarkNotification.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Accept"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Deny")});
            this.rgMarkNotification.Size = new System.Drawing.Size(292, 25);
            this.rgMarkNotification.StyleController = this.layoutControl1;
            this.rgMarkNotification.TabIndex = 19;
            // 
            // rgAuthThirdPartiesAnalysis
            // 
            this.rgAuthThirdPartiesAnalysis.Location = new System.Drawing.Point(628, 308);
            this.rgAuthThirdPartiesAnalysis.Name = "rgAuthThirdPartiesAnalysis";
            this.rgAuthThirdPartiesAnalysis.Properties.Columns = 2;
            this.rgAuthThirdPartiesAnalysis.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Accept"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Deny")});
            this.rgAuthThirdPartiesAnalysis.Size = new System.Drawing.Size(292, 25);
            this.rgAuthThirdPartiesAnalysis.StyleController = this.layoutControl1;
            this.rgAuthThirdPartiesAnalysis.TabIndex = 21;
            // 
            // teQuickInsert
            // 
            this.teQuickInsert.Items = null;
            this.teQuickInsert.Location = new System.Drawing.Point(172, -81);
            this.teQuickInsert.Name = "teQuickInsert";
            this.teQuickInsert.Properties.Appearance.BackColor = System.Drawing.Color.Azure;
            this.teQuickInsert.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teQuickInsert.Properties.Appearance.Options.UseBackColor = true;
            this.teQuickInsert.Properties.Appearance.Options.UseFont = true;
            this.teQuickInsert.Size = new System.Drawing.Size(534, 26);
            this.teQuickInsert.StyleController = this.layoutControl1;
            this.teQuickInsert.TabIndex = 28;
            // 
            // teBirthPlace
            // 
            this.teBirthPlace.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.contactsBindingSource, "BirthCity", true));
            this.teBirthPlace.Location = new System.Drawing.Point(628, -21);
            this.teBirthPlace.Name = "teBirthPlace";
            this.teBirthPlace.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teBirthPlace.Properties.Appearance.Options.UseFont = true;
            this.teBirthPlace.Size = new System.Drawing.Size(292, 26);
            this.teBirthPlace.StyleController = this.layoutControl1;
            this.teBirthPlace.TabIndex = 22;
            this.teBirthPlace.EditValueChanged += new System.EventHandler(this.teBirthPlace_EditValueChanged);
            // 
            // contactsBindingSource
            // 
            this.contactsBindingSource.DataMember = "Contacts";
            this.contactsBindingSource.DataSource = this.contactsEditorDataSet;
            // 
            // meNotes
            // 
            this.meNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.meNotes.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.contactsBindingSource, "Notes", true));
            this.meNotes.Location = new System.Drawing.Point(172, 337);
            this.meNotes.Name = "meNotes";
            this.meNotes.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.meNotes.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.meNotes.Properties.Appearance.Options.UseFont = true;
            this.meNotes.Properties.Appearance.Options.UseForeColor = true;
            this.meNotes.Properties.LinesCount = 2;
            this.meNotes.Size = new System.Drawing.Size(748, 22);
            this.meNotes.StyleController = this.layoutControl1;
            this.meNotes.TabIndex = 22;
            // 
            // teCard
            // 
            this.teCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.teCard.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.contactsBindingSource, "CardBarcode", true));
            this.teCard.Enabled = false;
            this.teCard.Location = new System.Drawing.Point(172, 219);
            this.teCard.Name = "teCard";
            this.teCard.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teCard.Properties.Appearance.Options.UseFont = true;
            this.teCard.Size = new System.Drawing.Size(292, 26);
            this.teCard.StyleController = this.layoutControl1;
            this.teCard.TabIndex = 18;
            // 
            // teTel
            // 
            this.teTel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.teTel.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.contactsBindingSource, "Tel", true));
            this.teTel.EditValue = "";
            this.teTel.Location = new System.Drawing.Point(628, 159);
            this.teTel.Name = "teTel";
            this.teTel.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teTel.Properties.Appearance.Options.UseFont = true;
            this.teTel.Size = new System.Drawing.Size(292, 26);
            this.teTel.StyleController = this.layoutControl1;
            this.teTel.TabIndex = 13;
            // 
            // teFirstName
            // 
            this.teFirstName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.contactsBindingSource, "FirstName", true));
            this.teFirstName.Location = new System.Drawing.Point(628, -51);
            this.teFirstName.Margin = new System.Windows.Forms.Padding(5);
            this.teFirstName.Name = "teFirstName";
            this.teFirstName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teFirstName.Properties.Appearance.Options.UseFont = true;
            this.teFirstName.Size = new System.Drawing.Size(292, 26);
            this.teFirstName.StyleController = this.layoutControl1;
            this.teFirstName.TabIndex = 0;
            // 
            // deBirthDate
            // 
            this.deBirthDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.contactsBindingSource, "BirthDate", true));
            this.deBirthDate.EditValue = null;
            this.deBirthDate.Location = new System.Drawing.Point(172, -21);
            this.deBirthDate.Name = "deBirthDate";
            this.deBirthDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.deBirthDate.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.deBirthDate.Properties.Appearance.Options.UseFont = true;
            this.deBirthDate.Properties.Appearance.Options.UseForeColor = true;
            this.deBirthDate.Properties.AppearanceCalendar.DayCellHighlighted.Font = new System.Drawing.Font("Tahoma", 12F);
            this.deBirthDate.Properties.AppearanceCalendar.DayCellHighlighted.Options.UseFont = true;
            this.deBirthDate.Properties.AppearanceCalendar.Header.Font = new System.Drawing.Font("Tahoma", 12F);
            this.deBirthDate.Properties.AppearanceCalendar.Header.Options.UseFont = true;
            this.deBirthDate.Properties.AppearanceCalendar.HeaderHighlighted.Font = new System.Drawing.Font("Tahoma", 12F);
            this.deBirthDate.Properties.AppearanceCalendar.HeaderHighlighted.Options.UseFont = true;
            this.deBirthDate.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F);
            this.deBirthDate.Properties.AppearanceDropDown.Options.UseFont = true;
            this.deBirthDate.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 12F);
            this.deBirthDate.Properties.AppearanceFocused.Options.UseFont = true;
            this.deBirthDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deBirthDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deBirthDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.deBirthDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deBirthDate.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.deBirthDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deBirthDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.deBirthDate.Properties.MaskSettings.Set("mask", "dd/MM/yyyy");
            this.deBirthDate.Size = new System.Drawing.Size(292, 26);
            this.deBirthDate.StyleController = this.layoutControl1;
            this.deBirthDate.TabIndex = 2;
            // 
            // teLastName
            // 
            this.teLastName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.contactsBindingSource, "LastName", true));
            this.teLastName.Location = new System.Drawing.Point(172, -51);
            this.teLastName.Margin = new System.Windows.Forms.Padding(5);
            this.teLastName.Name = "teLastName";
            this.teLastName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teLastName.Properties.Appearance.Options.UseFont = true;
            this.teLastName.Size = new System.Drawing.Size(292, 26);
            this.teLastName.StyleController = this.layoutControl1;
            this.teLastName.TabIndex = 1;
            // 
            // teMobile
            // 
            this.teMobile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.teMobile.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.contactsBindingSource, "Mobile", true));
            this.teMobile.Location = new System.Drawing.Point(172, 159);
            this.teMobile.Name = "teMobile";
            this.teMobile.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teMobile.Properties.Appearance.Options.UseFont = true;
            this.teMobile.Size = new System.Drawing.Size(292, 26);
            this.teMobile.StyleController = this.layoutControl1;
            this.teMobile.TabIndex = 12;
            // 
            // teFiscalCode
            // 
            this.teFiscalCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.contactsBindingSource, "FiscalCode", true));
            this.teFiscalCode.Location = new System.Drawing.Point(172, 9);
            this.teFiscalCode.Name = "teFiscalCode";
            this.teFiscalCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teFiscalCode.Properties.Appearance.Options.UseFont = true;
            this.teFiscalCode.Size = new System.Drawing.Size(292, 26);
            this.teFiscalCode.StyleController = this.layoutControl1;
            this.teFiscalCode.TabIndex = 4;
            // 
            // teStreetName
            // 
            this.teStreetName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.contactsBindingSource, "StreetName", true));
            this.teStreetName.Location = new System.Drawing.Point(172, 39);
            this.teStreetName.Name = "teStreetName";
            this.teStreetName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teStreetName.Properties.Appearance.Options.UseFont = true;
            this.teStreetName.Size = new System.Drawing.Size(292, 26);
            this.teStreetName.StyleController = this.layoutControl1;
            this.teStreetName.TabIndex = 6;
            // 
            // teStreetNumber
            // 
            this.teStreetNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.contactsBindingSource, "StreetNumber", true));
            this.teStreetNumber.EditValue = "";
            this.teStreetNumber.Location = new System.Drawing.Point(628, 39);
            this.teStreetNumber.Name = "teStreetNumber";
            this.teStreetNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teStreetNumber.Properties.Appearance.Options.UseFont = true;
            this.teStreetNumber.Properties.MaxLength = 5;
            this.teStreetNumber.Size = new System.Drawing.Size(292, 26);
            this.teStreetNumber.StyleController = this.layoutControl1;
            this.teStreetNumber.TabIndex = 5;
            // 
            // teAppartmentNumber
            // 
            this.teAppartmentNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.contactsBindingSource, "ApartmentNumber", true));
            this.teAppartmentNumber.Location = new System.Drawing.Point(172, 69);
            this.teAppartmentNumber.Name = "teAppartmentNumber";
            this.teAppartmentNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teAppartmentNumber.Properties.Appearance.Options.UseFont = true;
            this.teAppartmentNumber.Properties.MaxLength = 5;
            this.teAppartmentNumber.Size = new System.Drawing.Size(292, 26);
            this.teAppartmentNumber.StyleController = this.layoutControl1;
            this.teAppartmentNumber.TabIndex = 7;
            // 
            // teCity
            // 
            this.teCity.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.contactsBindingSource, "City", true));
            this.teCity.Location = new System.Drawing.Point(628, 99);
            this.teCity.Name = "teCity";
            this.teCity.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teCity.Properties.Appearance.Options.UseFont = true;
            this.teCity.Size = new System.Drawing.Size(292, 26);
            this.teCity.StyleController = this.layoutControl1;
            this.teCity.TabIndex = 9;
            // 
            // tePostalCode
            // 
            this.tePostalCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.contactsBindingSource, "PostalCode", true));
            this.tePostalCode.Location = new System.Drawing.Point(172, 99);
            this.tePostalCode.Name = "tePostalCode";
            this.tePostalCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.tePostalCode.Properties.Appearance.Options.UseFont = true;
            this.tePostalCode.Size = new System.Drawing.Size(292, 26);
            this.tePostalCode.StyleController = this.layoutControl1;
            this.tePostalCode.TabIndex = 8;
            // 
            // teRegionCode
            // 
            this.teRegionCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.contactsBindingSource, "RegionCode", true));
            this.teRegionCode.Location = new System.Drawing.Point(628, 69);
            this.teRegionCode.Name = "teRegionCode";
            this.teRegionCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teRegionCode.Properties.Appearance.Options.UseFont = true;
            this.teRegionCode.Properties.MaxLength = 5;
            this.teRegionCode.Size = new System.Drawing.Size(292, 26);
            this.teRegionCode.StyleController = this.layoutControl1;
            this.teRegionCode.TabIndex = 10;
            // 
            // teFax
            // 
            this.teFax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.teFax.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.contactsBindingSource, "Fax", true));
            this.teFax.Location = new System.Drawing.Point(628, 189);
            this.teFax.Name = "teFax";
            this.teFax.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teFax.Properties.Appearance.Options.UseFont = true;
            this.teFax.Size = new System.Drawing.Size(292, 26);
            this.teFax.StyleController = this.layoutControl1;
            this.teFax.TabIndex = 14;
            // 
            // teEmail
            // 
            this.teEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.teEmail.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.contactsBindingSource, "Email", true));
            this.teEmail.Location = new System.Drawing.Point(172, 189);
            this.teEmail.Name = "teEmail";
            this.teEmail.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.teEmail.Properties.Appearance.Options.UseFont = true;
            this.teEmail.Size = new System.Drawing.Size(292, 26);
            this.teEmail.StyleController = this.layoutControl1;
            this.teEmail.TabIndex = 15;
            // 
            // rbGender
            // 
            this.rbGender.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.contactsBindingSource, "Sex", true));
            this.rbGender.Location = new System.Drawing.Point(628, 9);
            this.rbGender.MaximumSize = new System.Drawing.Size(0, 26);
            this.rbGender.Name = "rbGender";
            this.rbGender.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.rbGender.Properties.Appearance.Options.UseFont = true;
            this.rbGender.Properties.Columns = 2;
            this.rbGender.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("M", "M"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("F", "F")});
            this.rbGender.Size = new System.Drawing.Size(292, 26);
            this.rbGender.StyleController = this.layoutControl1;
            this.rbGender.TabIndex = 3;
            // 
            // lueCountry
            // 
            this.lueCountry.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.contactsBindingSource, "CountryId", true));
            this.lueCountry.Location = new System.Drawing.Point(172, 129);
            this.lueCountry.Name = "lueCountry";
            this.lueCountry.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lueCountry.Properties.Appearance.Options.UseFont = true;
            this.lueCountry.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lueCountry.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lueCountry.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lueCountry.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lueCountry.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lueCountry.Properties.AppearanceFocused.Options.UseFont = true;
            this.lueCountry.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lueCountry.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lueCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueCountry.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.lueCountry.Properties.DataSource = this.countriesBindingSource;
            this.lueCountry.Properties.DisplayMember = "Name";
            this.lueCountry.Properties.NullText = "";
            this.lueCountry.Properties.PopupWidth = 370;
            this.lueCountry.Properties.ValueMember = "Id";
            this.lueCountry.Size = new System.Drawing.Size(748, 26);
            this.lueCountry.StyleController = this.layoutControl1;
            this.lueCountry.TabIndex = 11;
            this.lueCountry.Popup += new System.EventHandler(this.countrySearchLookUpEdit_Popup);
            this.lueCountry.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.lueCountry_EditValueChanging);
            // 
            // countriesBindingSource
            // 
            this.countriesBindingSource.DataMember = "Countries";
            this.countriesBindingSource.DataSource = this.contactsEditorDataSet;
            // 
            // rgMarketingAnalysis
            // 
            this.rgMarketingAnalysis.Location = new System.Drawing.Point(172, 308);
            this.rgMarketingAnalysis.Name = "rgMarketingAnalysis";
            this.rgMarketingAnalysis.Properties.Columns = 2;
            this.rgMarketingAnalysis.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Accept"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Deny")});
            this.rgMarketingAnalysis.Size = new System.Drawing.Size(292, 25);
            this.rgMarketingAnalysis.StyleController = this.layoutControl1;
            this.rgMarketingAnalysis.TabIndex = 20;
            // 
            // sbRegisterFidelity
            // 
            this.sbRegisterFidelity.Location = new System.Drawing.Point(429, 312);
            this.sbRegisterFidelity.MinimumSize = new System.Drawing.Size(0, 26);
            this.sbRegisterFidelity.Name = "sbRegisterFidelity";
            this.sbRegisterFidelity.Size = new System.Drawing.Size(292, 26);
            this.sbRegisterFidelity.StyleController = this.layoutControl1;
            this.sbRegisterFidelity.TabIndex = 16;
            this.sbRegisterFidelity.Text = "Register";
            this.sbRegisterFidelity.Click += new System.EventHandler(this.sbRegisterFidelity_Click);
            // 
            // deBirthdateChild1
            // 
            this.deBirthdateChild1.EditValue = null;
            this.deBirthdateChild1.Location = new System.Drawing.Point(172, 363);
            this.deBirthdateChild1.MaximumSize = new System.Drawing.Size(201, 30);
            this.deBirthdateChild1.MinimumSize = new System.Drawing.Size(140, 26);
            this.deBirthdateChild1.Name = "deBirthdateChild1";
            this.deBirthdateChild1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deBirthdateChild1.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.deBirthdateChild1.Properties.Appearance.Options.UseFont = true;
            this.deBirthdateChild1.Properties.Appearance.Options.UseForeColor = true;
            this.deBirthdateChild1.Properties.AutoHeight = false;
            this.deBirthdateChild1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deBirthdateChild1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deBirthdateChild1.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.deBirthdateChild1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deBirthdateChild1.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.deBirthdateChild1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deBirthdateChild1.Properties.MaskSettings.Set("mask", "dd/MM/yyyy");
            this.deBirthdateChild1.Properties.Padding = new System.Windows.Forms.Padding(1);
            this.deBirthdateChild1.Size = new System.Drawing.Size(140, 28);
            this.deBirthdateChild1.StyleController = this.layoutControl1;
            this.deBirthdateChild1.TabIndex = 2;
            // 
            // deBirthdateChild2
            // 
            this.deBirthdateChild2.EditValue = null;
            this.deBirthdateChild2.Location = new System.Drawing.Point(476, 363);
            this.deBirthdateChild2.MaximumSize = new System.Drawing.Size(201, 30);
            this.deBirthdateChild2.MinimumSize = new System.Drawing.Size(140, 26);
            this.deBirthdateChild2.Name = "deBirthdateChild2";
            this.deBirthdateChild2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deBirthdateChild2.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.deBirthdateChild2.Properties.Appearance.Options.UseFont = true;
            this.deBirthdateChild2.Properties.Appearance.Options.UseForeColor = true;
            this.deBirthdateChild2.Properties.AutoHeight = false;
            this.deBirthdateChild2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deBirthdateChild2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deBirthdateChild2.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.deBirthdateChild2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deBirthdateChild2.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.deBirthdateChild2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deBirthdateChild2.Properties.MaskSettings.Set("mask", "dd/MM/yyyy");
            this.deBirthdateChild2.Size = new System.Drawing.Size(140, 28);
            this.deBirthdateChild2.StyleController = this.layoutControl1;
            this.deBirthdateChild2.TabIndex = 2;
            // 
            // deBirthdateChild3
            // 
            this.deBirthdateChild3.EditValue = null;
            this.deBirthdateChild3.Location = new System.Drawing.Point(780, 363);
            this.deBirthdateChild3.MaximumSize = new System.Drawing.Size(201, 30);
            this.deBirthdateChild3.MinimumSize = new System.Drawing.Size(140, 26);
            this.deBirthdateChild3.Name = "deBirthdateChild3";
            this.deBirthdateChild3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deBirthdateChild3.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.deBirthdateChild3.Properties.Appearance.Options.UseFont = true;
            this.deBirthdateChild3.Properties.Appearance.Options.UseForeColor = true;
            this.deBirthdateChild3.Properties.AutoHeight = false;
            this.deBirthdateChild3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deBirthdateChild3.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deBirthdateChild3.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.deBirthdateChild3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deBirthdateChild3.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.deBirthdateChild3.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deBirthdateChild3.Properties.MaskSettings.Set("mask", "dd/MM/yyyy");
            this.deBirthdateChild3.Size = new System.Drawing.Size(140, 28);
            this.deBirthdateChild3.StyleController = this.layoutControl1;
            this.deBirthdateChild3.TabIndex = 2;
            // 
            // lciRegisterFidelityCard
            // 
            this.lciRegisterFidelityCard.Control = this.sbRegisterFidelity;
            this.lciRegisterFidelityCard.Location = new System.Drawing.Point(616, 300);
            this.lciRegisterFidelityCard.Name = "lciRegisterFidelityCard";
            this.lciRegisterFidelityCard.Size = new System.Drawing.Size(296, 30);
            this.lciRegisterFidelityCard.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceGroup.Options.UseTextOptions = true;
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciEmail,
            this.lciTel,
            this.lciLastName,
            this.lciBirthDate,
            this.lciFiscalCode,
            this.lciStreetName,
            this.lciCity,
            this.lciStreetNumber,
            this.lciPostalCode,
            this.lciMobile,
            this.lciCard,
            this.lciFirstName,
            this.lciQuickInsert,
            this.lciNotes,
            this.lciItemInfo,
            this.lciAlreadyExistingContacts,
            this.layoutControlItem2,
            this.lciSensitiveData,
            this.lciMarketingAnalysis,
            this.lciContactClusters,
            this.lciBirthdateChild,
            this.emptySpaceItem5,
            this.emptySpaceItem6,
            this.lciBirthdateChild2,
            this.lciBirthdateChild3,
            this.lciCountry,
            this.lciApartmentNumber,
            this.lciRegion,
            this.lciFax,
            this.lciBirthPlace,
            this.lciSex,
            this.lciMarkNotification,
            this.lciMarketingThirdParties});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup1.Size = new System.Drawing.Size(932, 552);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciEmail
            // 
            this.lciEmail.Control = this.teEmail;
            this.lciEmail.CustomizationFormText = "Email";
            this.lciEmail.Location = new System.Drawing.Point(0, 270);
            this.lciEmail.Name = "lciEmail";
            this.lciEmail.Size = new System.Drawing.Size(456, 30);
            this.lciEmail.Text = "Email";
            this.lciEmail.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciEmail.TextSize = new System.Drawing.Size(160, 0);
            this.lciEmail.TextToControlDistance = 0;
            // 
            // lciTel
            // 
            this.lciTel.Control = this.teTel;
            this.lciTel.CustomizationFormText = "Tel";
            this.lciTel.Location = new System.Drawing.Point(456, 240);
            this.lciTel.Name = "lciTel";
            this.lciTel.Size = new System.Drawing.Size(456, 30);
            this.lciTel.Text = "Tel";
            this.lciTel.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciTel.TextSize = new System.Drawing.Size(160, 0);
            this.lciTel.TextToControlDistance = 0;
            // 
            // lciLastName
            // 
            this.lciLastName.Control = this.teLastName;
            this.lciLastName.CustomizationFormText = "LastName";
            this.lciLastName.Location = new System.Drawing.Point(0, 30);
            this.lciLastName.Name = "lciLastName";
            this.lciLastName.Size = new System.Drawing.Size(456, 30);
            this.lciLastName.Text = "Last Name";
            this.lciLastName.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciLastName.TextSize = new System.Drawing.Size(160, 0);
            this.lciLastName.TextToControlDistance = 0;
            // 
            // lciBirthDate
            // 
            this.lciBirthDate.Control = this.deBirthDate;
            this.lciBirthDate.CustomizationFormText = "Birth Date";
            this.lciBirthDate.Location = new System.Drawing.Point(0, 60);
            this.lciBirthDate.Name = "lciBirthDate";
            this.lciBirthDate.Size = new System.Drawing.Size(456, 30);
            this.lciBirthDate.Text = "Birth Date";
            this.lciBirthDate.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciBirthDate.TextSize = new System.Drawing.Size(160, 0);
            this.lciBirthDate.TextToControlDistance = 0;
            // 
            // lciFiscalCode
            // 
            this.lciFiscalCode.Control = this.teFiscalCode;
            this.lciFiscalCode.CustomizationFormText = "Fiscal Code";
            this.lciFiscalCode.Location = new System.Drawing.Point(0, 90);
            this.lciFiscalCode.Name = "lciFiscalCode";
            this.lciFiscalCode.Size = new System.Drawing.Size(456, 30);
            this.lciFiscalCode.Text = "Fiscal Code";
            this.lciFiscalCode.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciFiscalCode.TextSize = new System.Drawing.Size(160, 0);
            this.lciFiscalCode.TextToControlDistance = 0;
            // 
            // lciStreetName
            // 
            this.lciStreetName.Control = this.teStreetName;
            this.lciStreetName.CustomizationFormText = "Street Name";
            this.lciStreetName.Location = new System.Drawing.Point(0, 120);
            this.lciStreetName.Name = "lciStreetName";
            this.lciStreetName.Size = new System.Drawing.Size(456, 30);
            this.lciStreetName.Text = "Street Name";
            this.lciStreetName.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciStreetName.TextSize = new System.Drawing.Size(160, 0);
            this.lciStreetName.TextToControlDistance = 0;
            // 
            // lciCity
            // 
            this.lciCity.Control = this.teCity;
            this.lciCity.CustomizationFormText = "City";
            this.lciCity.Location = new System.Drawing.Point(456, 180);
            this.lciCity.Name = "lciCity";
            this.lciCity.Size = new System.Drawing.Size(456, 30);
            this.lciCity.Text = "City";
            this.lciCity.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciCity.TextSize = new System.Drawing.Size(160, 0);
            this.lciCity.TextToControlDistance = 0;
            // 
            // lciStreetNumber
            // 
            this.lciStreetNumber.Control = this.teStreetNumber;
            this.lciStreetNumber.CustomizationFormText = "StreetNumber";
            this.lciStreetNumber.Location = new System.Drawing.Point(456, 120);
            this.lciStreetNumber.Name = "lciStreetNumber";
            this.lciStreetNumber.Size = new System.Drawing.Size(456, 30);
            this.lciStreetNumber.Text = "Number";
            this.lciStreetNumber.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciStreetNumber.TextSize = new System.Drawing.Size(160, 0);
            this.lciStreetNumber.TextToControlDistance = 0;
            // 
            // lciPostalCode
            // 
            this.lciPostalCode.Control = this.tePostalCode;
            this.lciPostalCode.CustomizationFormText = "Postal Code";
            this.lciPostalCode.Location = new System.Drawing.Point(0, 180);
            this.lciPostalCode.Name = "lciPostalCode";
            this.lciPostalCode.Size = new System.Drawing.Size(456, 30);
            this.lciPostalCode.Text = "Post Code";
            this.lciPostalCode.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciPostalCode.TextSize = new System.Drawing.Size(160, 0);
            this.lciPostalCode.TextToControlDistance = 0;
            // 
            // lciMobile
            // 
            this.lciMobile.Control = this.teMobile;
            this.lciMobile.CustomizationFormText = "Mobile";
            this.lciMobile.Location = new System.Drawing.Point(0, 240);
            this.lciMobile.Name = "lciMobile";
            this.lciMobile.Size = new System.Drawing.Size(456, 30);
            this.lciMobile.Text = "Mobile";
            this.lciMobile.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciMobile.TextSize = new System.Drawing.Size(160, 0);
            this.lciMobile.TextToControlDistance = 0;
            // 
            // lciCard
            // 
            this.lciCard.Control = this.teCard;
            this.lciCard.CustomizationFormText = "Card";
            this.lciCard.Location = new System.Drawing.Point(0, 300);
            this.lciCard.Name = "lciCard";
            this.lciCard.Size = new System.Drawing.Size(456, 30);
            this.lciCard.Text = "Card";
            this.lciCard.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciCard.TextSize = new System.Drawing.Size(160, 0);
            this.lciCard.TextToControlDistance = 0;
            // 
            // lciFirstName
            // 
            this.lciFirstName.Control = this.teFirstName;
            this.lciFirstName.CustomizationFormText = "First Name";
            this.lciFirstName.Location = new System.Drawing.Point(456, 30);
            this.lciFirstName.Name = "lciFirstName";
            this.lciFirstName.Size = new System.Drawing.Size(456, 30);
            this.lciFirstName.Text = "First Name";
            this.lciFirstName.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciFirstName.TextSize = new System.Drawing.Size(160, 0);
            this.lciFirstName.TextToControlDistance = 0;
            // 
            // lciQuickInsert
            // 
            this.lciQuickInsert.Control = this.teQuickInsert;
            this.lciQuickInsert.Location = new System.Drawing.Point(0, 0);
            this.lciQuickInsert.MaxSize = new System.Drawing.Size(698, 30);
            this.lciQuickInsert.MinSize = new System.Drawing.Size(698, 30);
            this.lciQuickInsert.Name = "lciQuickInsert";
            this.lciQuickInsert.Size = new System.Drawing.Size(912, 30);
            this.lciQuickInsert.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciQuickInsert.Text = "Autocomplete";
            this.lciQuickInsert.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciQuickInsert.TextSize = new System.Drawing.Size(160, 0);
            this.lciQuickInsert.TextToControlDistance = 0;
            // 
            // lciNotes
            // 
            this.lciNotes.Control = this.meNotes;
            this.lciNotes.CustomizationFormText = "Notes";
            this.lciNotes.Location = new System.Drawing.Point(0, 418);
            this.lciNotes.Name = "lciNotes";
            this.lciNotes.Size = new System.Drawing.Size(912, 26);
            this.lciNotes.Text = "Notes";
            this.lciNotes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciNotes.TextSize = new System.Drawing.Size(160, 0);
            this.lciNotes.TextToControlDistance = 0;
            // 
            // lciItemInfo
            // 
            this.lciItemInfo.Control = this.lcItemInfo;
            this.lciItemInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("lciItemInfo.ImageOptions.Image")));
            this.lciItemInfo.Location = new System.Drawing.Point(0, 496);
            this.lciItemInfo.Name = "lciItemInfo";
            this.lciItemInfo.Size = new System.Drawing.Size(456, 36);
            this.lciItemInfo.TextSize = new System.Drawing.Size(88, 32);
            // 
            // lciAlreadyExistingContacts
            // 
            this.lciAlreadyExistingContacts.Control = this.sbAlreadyExistingContacts;
            this.lciAlreadyExistingContacts.Location = new System.Drawing.Point(456, 496);
            this.lciAlreadyExistingContacts.Name = "lciAlreadyExistingContacts";
            this.lciAlreadyExistingContacts.Size = new System.Drawing.Size(456, 36);
            this.lciAlreadyExistingContacts.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lueFidelityCardType;
            this.layoutControlItem2.Location = new System.Drawing.Point(456, 300);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(54, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(456, 30);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            // 
            // lciSensitiveData
            // 
            this.lciSensitiveData.Control = this.rgSensitiveData;
            this.lciSensitiveData.Location = new System.Drawing.Point(0, 360);
            this.lciSensitiveData.MaxSize = new System.Drawing.Size(0, 29);
            this.lciSensitiveData.MinSize = new System.Drawing.Size(126, 29);
            this.lciSensitiveData.Name = "lciSensitiveData";
            this.lciSensitiveData.Size = new System.Drawing.Size(456, 29);
            this.lciSensitiveData.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciSensitiveData.Text = "Sensitive Data";
            this.lciSensitiveData.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciSensitiveData.TextSize = new System.Drawing.Size(160, 0);
            this.lciSensitiveData.TextToControlDistance = 0;
            // 
            // lciMarketingAnalysis
            // 
            this.lciMarketingAnalysis.Control = this.rgMarketingAnalysis;
            this.lciMarketingAnalysis.CustomizationFormText = "Mark.Analysis";
            this.lciMarketingAnalysis.Location = new System.Drawing.Point(0, 389);
            this.lciMarketingAnalysis.MaxSize = new System.Drawing.Size(0, 29);
            this.lciMarketingAnalysis.MinSize = new System.Drawing.Size(126, 29);
            this.lciMarketingAnalysis.Name = "lciMarketingAnalysis";
            this.lciMarketingAnalysis.Size = new System.Drawing.Size(456, 29);
            this.lciMarketingAnalysis.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciMarketingAnalysis.Text = "Mark.Analysis";
            this.lciMarketingAnalysis.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciMarketingAnalysis.TextSize = new System.Drawing.Size(160, 0);
            this.lciMarketingAnalysis.TextToControlDistance = 0;
            // 
            // lciContactClusters
            // 
            this.lciContactClusters.Control = this.contactClustersUserControl1;
            this.lciContactClusters.Location = new System.Drawing.Point(0, 330);
            this.lciContactClusters.MaxSize = new System.Drawing.Size(0, 34);
            this.lciContactClusters.MinSize = new System.Drawing.Size(265, 30);
            this.lciContactClusters.Name = "lciContactClusters";
            this.lciContactClusters.Size = new System.Drawing.Size(912, 30);
            this.lciContactClusters.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciContactClusters.Text = "Contact Clusters";
            this.lciContactClusters.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciContactClusters.TextSize = new System.Drawing.Size(160, 0);
            this.lciContactClusters.TextToControlDistance = 0;
            // 
            // lciBirthdateChild
            // 
            this.lciBirthdateChild.Control = this.deBirthdateChild1;
            this.lciBirthdateChild.Location = new System.Drawing.Point(0, 444);
            this.lciBirthdateChild.Name = "lciBirthdateChild";
            this.lciBirthdateChild.Size = new System.Drawing.Size(304, 32);
            this.lciBirthdateChild.Text = "BirthDate Child1";
            this.lciBirthdateChild.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciBirthdateChild.TextSize = new System.Drawing.Size(160, 0);
            this.lciBirthdateChild.TextToControlDistance = 0;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 486);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(912, 10);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 476);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(912, 10);
            // 
            // lciBirthdateChild2
            // 
            this.lciBirthdateChild2.Control = this.deBirthdateChild2;
            this.lciBirthdateChild2.Location = new System.Drawing.Point(304, 444);
            this.lciBirthdateChild2.Name = "lciBirthdateChild2";
            this.lciBirthdateChild2.Size = new System.Drawing.Size(304, 32);
            this.lciBirthdateChild2.Text = "BirthDate Child2";
            this.lciBirthdateChild2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciBirthdateChild2.TextSize = new System.Drawing.Size(160, 0);
            this.lciBirthdateChild2.TextToControlDistance = 0;
            // 
            // lciBirthdateChild3
            // 
            this.lciBirthdateChild3.Control = this.deBirthdateChild3;
            this.lciBirthdateChild3.Location = new System.Drawing.Point(608, 444);
            this.lciBirthdateChild3.Name = "lciBirthdateChild3";
            this.lciBirthdateChild3.Size = new System.Drawing.Size(304, 32);
            this.lciBirthdateChild3.Text = "BirthDate Child3";
            this.lciBirthdateChild3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciBirthdateChild3.TextSize = new System.Drawing.Size(160, 0);
            this.lciBirthdateChild3.TextToControlDistance = 0;
            // 
            // lciCountry
            // 
            this.lciCountry.Control = this.lueCountry;
            this.lciCountry.CustomizationFormText = "Country";
            this.lciCountry.Location = new System.Drawing.Point(0, 210);
            this.lciCountry.Name = "lciCountry";
            this.lciCountry.Size = new System.Drawing.Size(912, 30);
            this.lciCountry.Text = "Country";
            this.lciCountry.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciCountry.TextSize = new System.Drawing.Size(160, 0);
            this.lciCountry.TextToControlDistance = 0;
            // 
            // lciApartmentNumber
            // 
            this.lciApartmentNumber.Control = this.teAppartmentNumber;
            this.lciApartmentNumber.CustomizationFormText = "ApartmentNumber";
            this.lciApartmentNumber.Location = new System.Drawing.Point(0, 150);
            this.lciApartmentNumber.Name = "lciApartmentNumber";
            this.lciApartmentNumber.Size = new System.Drawing.Size(456, 30);
            this.lciApartmentNumber.Text = "Apartment Number";
            this.lciApartmentNumber.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciApartmentNumber.TextSize = new System.Drawing.Size(160, 0);
            this.lciApartmentNumber.TextToControlDistance = 0;
            // 
            // lciRegion
            // 
            this.lciRegion.Control = this.teRegionCode;
            this.lciRegion.CustomizationFormText = "Region";
            this.lciRegion.Location = new System.Drawing.Point(456, 150);
            this.lciRegion.Name = "lciRegion";
            this.lciRegion.Size = new System.Drawing.Size(456, 30);
            this.lciRegion.Text = "Region";
            this.lciRegion.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciRegion.TextSize = new System.Drawing.Size(160, 0);
            this.lciRegion.TextToControlDistance = 0;
            // 
            // lciFax
            // 
            this.lciFax.Control = this.teFax;
            this.lciFax.CustomizationFormText = "Fax";
            this.lciFax.Location = new System.Drawing.Point(456, 270);
            this.lciFax.Name = "lciFax";
            this.lciFax.Size = new System.Drawing.Size(456, 30);
            this.lciFax.Text = "Fax";
            this.lciFax.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciFax.TextSize = new System.Drawing.Size(160, 0);
            this.lciFax.TextToControlDistance = 0;
            // 
            // lciBirthPlace
            // 
            this.lciBirthPlace.Control = this.teBirthPlace;
            this.lciBirthPlace.CustomizationFormText = "Birth Place";
            this.lciBirthPlace.Location = new System.Drawing.Point(456, 60);
            this.lciBirthPlace.Name = "lciBirthPlace";
            this.lciBirthPlace.Size = new System.Drawing.Size(456, 30);
            this.lciBirthPlace.Text = "Birth Place";
            this.lciBirthPlace.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciBirthPlace.TextSize = new System.Drawing.Size(160, 0);
            this.lciBirthPlace.TextToControlDistance = 0;
            // 
            // lciSex
            // 
            this.lciSex.Control = this.rbGender;
            this.lciSex.CustomizationFormText = "Sex";
            this.lciSex.Location = new System.Drawing.Point(456, 90);
            this.lciSex.MaxSize = new System.Drawing.Size(0, 30);
            this.lciSex.MinSize = new System.Drawing.Size(54, 30);
            this.lciSex.Name = "lciSex";
            this.lciSex.Size = new System.Drawing.Size(456, 30);
            this.lciSex.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciSex.Text = "Sex";
            this.lciSex.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciSex.TextSize = new System.Drawing.Size(160, 0);
            this.lciSex.TextToControlDistance = 0;
            // 
            // lciMarkNotification
            // 
            this.lciMarkNotification.Control = this.rgMarkNotification;
            this.lciMarkNotification.Location = new System.Drawing.Point(456, 360);
            this.lciMarkNotification.MaxSize = new System.Drawing.Size(0, 29);
            this.lciMarkNotification.MinSize = new System.Drawing.Size(126, 29);
            this.lciMarkNotification.Name = "lciMarkNotification";
            this.lciMarkNotification.Size = new System.Drawing.Size(456, 29);
            this.lciMarkNotification.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciMarkNotification.Text = "Mark.Notifications";
            this.lciMarkNotification.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciMarkNotification.TextSize = new System.Drawing.Size(160, 0);
            this.lciMarkNotification.TextToControlDistance = 0;
            // 
            // lciMarketingThirdParties
            // 
            this.lciMarketingThirdParties.Control = this.rgAuthThirdPartiesAnalysis;
            this.lciMarketingThirdParties.Location = new System.Drawing.Point(456, 389);
            this.lciMarketingThirdParties.MaxSize = new System.Drawing.Size(0, 29);
            this.lciMarketingThirdParties.MinSize = new System.Drawing.Size(126, 29);
            this.lciMarketingThirdParties.Name = "lciMarketingThirdParties";
            this.lciMarketingThirdParties.Size = new System.Drawing.Size(456, 29);
            this.lciMarketingThirdParties.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciMarketingThirdParties.Text = "Mark. 3d Parties Analysis";
            this.lciMarketingThirdParties.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciMarketingThirdParties.TextSize = new System.Drawing.Size(160, 0);
            this.lciMarketingThirdParties.TextToControlDistance = 0;
            // 
            // lciInfo
            // 
            this.lciInfo.Location = new System.Drawing.Point(332, 437);
            this.lciInfo.Name = "lciInfo";
            this.lciInfo.Size = new System.Drawing.Size(0, 13);
            this.lciInfo.TabIndex = 29;
            // 
            // acceptCancelUserControl1
            // 
            this.acceptCancelUserControl1.Caption = null;
            this.acceptCancelUserControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.acceptCancelUserControl1.Location = new System.Drawing.Point(0, 476);
            this.acceptCancelUserControl1.Name = "acceptCancelUserControl1";
            this.acceptCancelUserControl1.Size = new System.Drawing.Size(774, 50);
            this.acceptCancelUserControl1.TabIndex = 1;
            this.acceptCancelUserControl1.OnAcceptClicked += new System.EventHandler(this.acceptCancelUserControl1_OnAcceptClicked);
            this.acceptCancelUserControl1.OnCancelClicked += new System.EventHandler(this.acceptCancelUserControl1_OnCancelClicked);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.teTel;
            this.layoutControlItem1.CustomizationFormText = "lciTel";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 60);
            this.layoutControlItem1.Name = "lciTel";
            this.layoutControlItem1.Size = new System.Drawing.Size(635, 30);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(107, 13);
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.layoutControl1);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(774, 476);
            this.xtraScrollableControl1.TabIndex = 2;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(411, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(201, 30);
            // 
            // countriesTableAdapter
            // 
            this.countriesTableAdapter.ClearBeforeFill = true;
            // 
            // fidelityCardTypesTableAdapter
            // 
            this.fidelityCardTypesTableAdapter.ClearBeforeFill = true;
            // 
            // ContactsEditorUserControlLoyalty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Controls.Add(this.acceptCancelUserControl1);
            this.Controls.Add(this.lciInfo);
            this.Name = "ContactsEditorUserControlLoyalty";
            this.Size = new System.Drawing.Size(774, 526);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueFidelityCardType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fidelityCardTypesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsEditorDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgSensitiveData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgMarkNotification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAuthThirdPartiesAnalysis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teQuickInsert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBirthPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFiscalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStreetName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStreetNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAppartmentNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePostalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRegionCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbGender.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.countriesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgMarketingAnalysis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild3.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBirthdateChild3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRegisterFidelityCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFiscalCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStreetName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStreetNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPostalCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMobile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciQuickInsert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciItemInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAlreadyExistingContacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSensitiveData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarketingAnalysis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciContactClusters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthdateChild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthdateChild2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthdateChild3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciApartmentNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRegion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBirthPlace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarkNotification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMarketingThirdParties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NorvoVik.DataSources.ContactsEditorDataSet contactsEditorDataSet;
        private System.Windows.Forms.BindingSource contactsBindingSource;
        private DevExpress.XtraEditors.TextEdit teCard;
        private DevExpress.XtraEditors.TextEdit teFirstName;
        private DevExpress.XtraEditors.TextEdit teRegionCode;
        private DevExpress.XtraEditors.TextEdit teEmail;
        private DevExpress.XtraEditors.TextEdit teFax;
        private DevExpress.XtraEditors.TextEdit teTel;
        private DevExpress.XtraEditors.TextEdit teCity;
        private DevExpress.XtraEditors.TextEdit tePostalCode;
        private DevExpress.XtraEditors.TextEdit teStreetName;
        private DevExpress.XtraEditors.TextEdit teFiscalCode;
        private DevExpress.XtraEditors.TextEdit teLastName;
        private System.Windows.Forms.BindingSource countriesBindingSource;
        private NorvoVik.DataSources.ContactsEditorDataSetTableAdapters.CountriesTableAdapter countriesTableAdapter;
        private DevExpress.XtraEditors.TextEdit teStreetNumber;
        private DevExpress.XtraEditors.TextEdit teAppartmentNumber;
        private AcceptCancelUserControl acceptCancelUserControl1;
        private DevExpress.XtraEditors.DateEdit deBirthDate;
        private DevExpress.XtraEditors.TextEdit teMobile;
        private DevExpress.XtraEditors.MemoEdit meNotes;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciFirstName;
        private DevExpress.XtraLayout.LayoutControlItem lciLastName;
        private DevExpress.XtraLayout.LayoutControlItem lciBirthDate;
        private DevExpress.XtraLayout.LayoutControlItem lciSex;
        private DevExpress.XtraLayout.LayoutControlItem lciFiscalCode;
        private DevExpress.XtraLayout.LayoutControlItem lciFax;
        private DevExpress.XtraLayout.LayoutControlItem lciEmail;
        private DevExpress.XtraLayout.LayoutControlItem lciTel;
        private DevExpress.XtraLayout.LayoutControlItem lciMobile;
        private DevExpress.XtraLayout.LayoutControlItem lciStreetName;
        private DevExpress.XtraLayout.LayoutControlItem lciApartmentNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciCity;
        private DevExpress.XtraLayout.LayoutControlItem lciPostalCode;
        private DevExpress.XtraLayout.LayoutControlItem lciRegion;
        private DevExpress.XtraLayout.LayoutControlItem lciCountry;
        private DevExpress.XtraLayout.LayoutControlItem lciCard;
        private DevExpress.XtraLayout.LayoutControlItem lciStreetNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciNotes;
        private DevExpress.XtraEditors.TextEdit teBirthPlace;
        private DevExpress.XtraEditors.RadioGroup rbGender;
        private DevExpress.XtraLayout.LayoutControlItem lciBirthPlace;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private BbcCore.AutoCompleteTextBox teQuickInsert;
        private DevExpress.XtraLayout.LayoutControlItem lciQuickInsert;
        private DevExpress.XtraEditors.LookUpEdit lueCountry;
        private DevExpress.XtraEditors.RadioGroup rgMarkNotification;
        private DevExpress.XtraEditors.RadioGroup rgAuthThirdPartiesAnalysis;
        private DevExpress.XtraLayout.LayoutControlItem lciMarketingThirdParties;
        private DevExpress.XtraLayout.LayoutControlItem lciMarkNotification;
        private DevExpress.XtraEditors.RadioGroup rgSensitiveData;
        private DevExpress.XtraLayout.LayoutControlItem lciSensitiveData;
        private DevExpress.XtraEditors.LabelControl lciInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemInfo;
        private DevExpress.XtraEditors.LabelControl lcItemInfo;
        private DevExpress.XtraLayout.LayoutControlItem lciItemInfo;
        private DevExpress.XtraEditors.SimpleButton sbAlreadyExistingContacts;
        private DevExpress.XtraLayout.LayoutControlItem lciAlreadyExistingContacts;
        private DevExpress.XtraEditors.LookUpEdit lueFidelityCardType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private System.Windows.Forms.BindingSource fidelityCardTypesBindingSource;
        private NorvoVik.DataSources.ContactsEditorDataSetTableAdapters.FidelityCardTypesTableAdapter fidelityCardTypesTableAdapter;
        private DevExpress.XtraEditors.RadioGroup rgMarketingAnalysis;
        private DevExpress.XtraLayout.LayoutControlItem lciMarketingAnalysis;
        private BbcCore.UserControls.ContactClustersUserControl contactClustersUserControl1;
        private DevExpress.XtraLayout.LayoutControlItem lciContactClusters;
        private DevExpress.XtraEditors.SimpleButton sbRegisterFidelity;
        private DevExpress.XtraLayout.LayoutControlItem lciRegisterFidelityCard;
        private DevExpress.XtraEditors.DateEdit deBirthdateChild2;
        private DevExpress.XtraEditors.DateEdit deBirthdateChild3;
        private DevExpress.XtraLayout.LayoutControlItem lciBirthdateChild2;
        private DevExpress.XtraLayout.LayoutControlItem lciBirthdateChild3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        public DevExpress.XtraEditors.DateEdit deBirthdateChild1;
        public DevExpress.XtraLayout.LayoutControlItem lciBirthdateChild;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
    }
}
