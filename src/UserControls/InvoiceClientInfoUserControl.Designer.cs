namespace NorvoVik.UserControls
{
    partial class InvoiceClientInfoUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoiceClientInfoUserControl));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.sbCheck = new DevExpress.XtraEditors.SimpleButton();
            this.cbIsLegalPerson = new System.Windows.Forms.CheckBox();
            this.teTel = new DevExpress.XtraEditors.TextEdit();
            this.teLastName = new DevExpress.XtraEditors.TextEdit();
            this.teFiscalCode = new DevExpress.XtraEditors.TextEdit();
            this.teFirstName = new DevExpress.XtraEditors.TextEdit();
            this.tePostalCode = new DevExpress.XtraEditors.TextEdit();
            this.teCity = new DevExpress.XtraEditors.TextEdit();
            this.teRegionCode = new DevExpress.XtraEditors.TextEdit();
            this.lueCountry = new DevExpress.XtraEditors.LookUpEdit();
            this.teStreetName = new DevExpress.XtraEditors.TextEdit();
            this.teStreetNumber = new DevExpress.XtraEditors.TextEdit();
            this.teAppartmentNumber = new DevExpress.XtraEditors.TextEdit();
            this.teMobile = new DevExpress.XtraEditors.TextEdit();
            this.teEmail = new DevExpress.XtraEditors.TextEdit();
            this.teCompanyName = new DevExpress.XtraEditors.TextEdit();
            this.teFiscalCodeCompany = new DevExpress.XtraEditors.TextEdit();
            this.teDestinationCode = new DevExpress.XtraEditors.TextEdit();
            this.teVatNumber = new DevExpress.XtraEditors.TextEdit();
            this.teNotes = new DevExpress.XtraEditors.TextEdit();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.teEstablishmentFiscalCodeCompany = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgAdress = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciPostalCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCity = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCountry = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStreetName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStreetNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRegionCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAppartmentNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgContact = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciMobile = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEmail = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgCompanyInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemCompanyName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFiscalCodeCompany = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDestinationCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemVATNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEstablishmentFiscalCodeCompany = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgInfoClientBillingInformation = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgPersonalInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemLastName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFiscalCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFirstName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgAbout = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciNotes = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFiscalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePostalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRegionCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStreetName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStreetNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAppartmentNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFiscalCodeCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDestinationCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teVatNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEstablishmentFiscalCodeCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgAdress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPostalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStreetName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStreetNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRegionCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAppartmentNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMobile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCompanyInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCompanyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFiscalCodeCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDestinationCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVATNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEstablishmentFiscalCodeCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgInfoClientBillingInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPersonalInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFiscalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgAbout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.sbCheck);
            this.layoutControl1.Controls.Add(this.cbIsLegalPerson);
            this.layoutControl1.Controls.Add(this.teTel);
            this.layoutControl1.Controls.Add(this.teLastName);
            this.layoutControl1.Controls.Add(this.teFiscalCode);
            this.layoutControl1.Controls.Add(this.teFirstName);
            this.layoutControl1.Controls.Add(this.tePostalCode);
            this.layoutControl1.Controls.Add(this.teCity);
            this.layoutControl1.Controls.Add(this.teRegionCode);
            this.layoutControl1.Controls.Add(this.lueCountry);
            this.layoutControl1.Controls.Add(this.teStreetName);
            this.layoutControl1.Controls.Add(this.teStreetNumber);
            this.layoutControl1.Controls.Add(this.teAppartmentNumber);
            this.layoutControl1.Controls.Add(this.teMobile);
            this.layoutControl1.Controls.Add(this.teEmail);
            this.layoutControl1.Controls.Add(this.teCompanyName);
            this.layoutControl1.Controls.Add(this.teFiscalCodeCompany);
            this.layoutControl1.Controls.Add(this.teDestinationCode);
            this.layoutControl1.Controls.Add(this.teVatNumber);
            this.layoutControl1.Controls.Add(this.teNotes);
            this.layoutControl1.Controls.Add(this.textEdit1);
            this.layoutControl1.Controls.Add(this.teEstablishmentFiscalCodeCompany);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1515, -231, 1097, 677);
            this.layoutControl1.OptionsView.AllowHotTrack = true;
            this.layoutControl1.OptionsView.HighlightFocusedItem = true;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(563, 541);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // sbCheck
            // 
            this.sbCheck.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbCheck.Appearance.Options.UseFont = true;
            this.sbCheck.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("sbCheck.ImageOptions.Image")));
            this.sbCheck.Location = new System.Drawing.Point(274, 187);
            this.sbCheck.Name = "sbCheck";
            this.sbCheck.Size = new System.Drawing.Size(263, 24);
            this.sbCheck.StyleController = this.layoutControl1;
            this.sbCheck.TabIndex = 54;
            this.sbCheck.Text = "Check VAT";
            // 
            // cbIsLegalPerson
            // 
            this.cbIsLegalPerson.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbIsLegalPerson.Location = new System.Drawing.Point(8, 29);
            this.cbIsLegalPerson.Name = "cbIsLegalPerson";
            this.cbIsLegalPerson.Size = new System.Drawing.Size(529, 20);
            this.cbIsLegalPerson.TabIndex = 53;
            this.cbIsLegalPerson.Text = " I\'m a business   ";
            this.cbIsLegalPerson.UseVisualStyleBackColor = true;
            // 
            // teTel
            // 
            this.teTel.Location = new System.Drawing.Point(457, 469);
            this.teTel.Name = "teTel";
            this.teTel.Size = new System.Drawing.Size(80, 20);
            this.teTel.StyleController = this.layoutControl1;
            this.teTel.TabIndex = 45;
            // 
            // teLastName
            // 
            this.teLastName.Location = new System.Drawing.Point(191, 84);
            this.teLastName.Name = "teLastName";
            this.teLastName.Properties.MaxLength = 100;
            this.teLastName.Size = new System.Drawing.Size(346, 20);
            this.teLastName.StyleController = this.layoutControl1;
            this.teLastName.TabIndex = 0;
            // 
            // teFiscalCode
            // 
            this.teFiscalCode.Location = new System.Drawing.Point(191, 132);
            this.teFiscalCode.Name = "teFiscalCode";
            this.teFiscalCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.teFiscalCode.Properties.MaxLength = 50;
            this.teFiscalCode.Size = new System.Drawing.Size(346, 20);
            this.teFiscalCode.StyleController = this.layoutControl1;
            this.teFiscalCode.TabIndex = 5;
            this.teFiscalCode.Validating += new System.ComponentModel.CancelEventHandler(this.teFiscalCode_Validating);
            // 
            // teFirstName
            // 
            this.teFirstName.Location = new System.Drawing.Point(191, 108);
            this.teFirstName.Name = "teFirstName";
            this.teFirstName.Properties.MaxLength = 100;
            this.teFirstName.Size = new System.Drawing.Size(346, 20);
            this.teFirstName.StyleController = this.layoutControl1;
            this.teFirstName.TabIndex = 1;
            // 
            // tePostalCode
            // 
            this.tePostalCode.Location = new System.Drawing.Point(457, 366);
            this.tePostalCode.Name = "tePostalCode";
            this.tePostalCode.Properties.MaxLength = 50;
            this.tePostalCode.Size = new System.Drawing.Size(80, 20);
            this.tePostalCode.StyleController = this.layoutControl1;
            this.tePostalCode.TabIndex = 3;
            // 
            // teCity
            // 
            this.teCity.Location = new System.Drawing.Point(191, 390);
            this.teCity.Name = "teCity";
            this.teCity.Properties.MaxLength = 400;
            this.teCity.Size = new System.Drawing.Size(79, 20);
            this.teCity.StyleController = this.layoutControl1;
            this.teCity.TabIndex = 4;
            // 
            // teRegionCode
            // 
            this.teRegionCode.Location = new System.Drawing.Point(457, 390);
            this.teRegionCode.Name = "teRegionCode";
            this.teRegionCode.Properties.MaxLength = 5;
            this.teRegionCode.Size = new System.Drawing.Size(80, 20);
            this.teRegionCode.StyleController = this.layoutControl1;
            this.teRegionCode.TabIndex = 5;
            // 
            // lueCountry
            // 
            this.lueCountry.Location = new System.Drawing.Point(191, 414);
            this.lueCountry.Name = "lueCountry";
            this.lueCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueCountry.Properties.NullText = "";
            this.lueCountry.Size = new System.Drawing.Size(346, 20);
            this.lueCountry.StyleController = this.layoutControl1;
            this.lueCountry.TabIndex = 6;
            this.lueCountry.EditValueChanged += new System.EventHandler(this.lueCountry_EditValueChanged);
            // 
            // teStreetName
            // 
            this.teStreetName.Location = new System.Drawing.Point(191, 342);
            this.teStreetName.Name = "teStreetName";
            this.teStreetName.Properties.MaxLength = 500;
            this.teStreetName.Size = new System.Drawing.Size(79, 20);
            this.teStreetName.StyleController = this.layoutControl1;
            this.teStreetName.TabIndex = 0;
            // 
            // teStreetNumber
            // 
            this.teStreetNumber.Location = new System.Drawing.Point(457, 342);
            this.teStreetNumber.Name = "teStreetNumber";
            this.teStreetNumber.Properties.MaxLength = 50;
            this.teStreetNumber.Size = new System.Drawing.Size(80, 20);
            this.teStreetNumber.StyleController = this.layoutControl1;
            this.teStreetNumber.TabIndex = 1;
            // 
            // teAppartmentNumber
            // 
            this.teAppartmentNumber.Location = new System.Drawing.Point(191, 366);
            this.teAppartmentNumber.Name = "teAppartmentNumber";
            this.teAppartmentNumber.Properties.MaxLength = 50;
            this.teAppartmentNumber.Size = new System.Drawing.Size(79, 20);
            this.teAppartmentNumber.StyleController = this.layoutControl1;
            this.teAppartmentNumber.TabIndex = 2;
            // 
            // teMobile
            // 
            this.teMobile.Location = new System.Drawing.Point(191, 469);
            this.teMobile.Name = "teMobile";
            this.teMobile.Properties.MaxLength = 500;
            this.teMobile.Size = new System.Drawing.Size(79, 20);
            this.teMobile.StyleController = this.layoutControl1;
            this.teMobile.TabIndex = 4;
            // 
            // teEmail
            // 
            this.teEmail.Location = new System.Drawing.Point(191, 493);
            this.teEmail.Name = "teEmail";
            this.teEmail.Properties.MaxLength = 500;
            this.teEmail.Size = new System.Drawing.Size(346, 20);
            this.teEmail.StyleController = this.layoutControl1;
            this.teEmail.TabIndex = 9;
            // 
            // teCompanyName
            // 
            this.teCompanyName.Location = new System.Drawing.Point(191, 215);
            this.teCompanyName.Name = "teCompanyName";
            this.teCompanyName.Properties.MaxLength = 100;
            this.teCompanyName.Size = new System.Drawing.Size(346, 20);
            this.teCompanyName.StyleController = this.layoutControl1;
            this.teCompanyName.TabIndex = 0;
            // 
            // teFiscalCodeCompany
            // 
            this.teFiscalCodeCompany.Location = new System.Drawing.Point(191, 239);
            this.teFiscalCodeCompany.Name = "teFiscalCodeCompany";
            this.teFiscalCodeCompany.Properties.MaxLength = 100;
            this.teFiscalCodeCompany.Size = new System.Drawing.Size(346, 20);
            this.teFiscalCodeCompany.StyleController = this.layoutControl1;
            this.teFiscalCodeCompany.TabIndex = 4;
            this.teFiscalCodeCompany.Validating += new System.ComponentModel.CancelEventHandler(this.teFiscalCodeCompany_Validating);
            // 
            // teDestinationCode
            // 
            this.teDestinationCode.Location = new System.Drawing.Point(191, 287);
            this.teDestinationCode.Name = "teDestinationCode";
            this.teDestinationCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.teDestinationCode.Properties.MaxLength = 50;
            this.teDestinationCode.Size = new System.Drawing.Size(346, 20);
            this.teDestinationCode.StyleController = this.layoutControl1;
            this.teDestinationCode.TabIndex = 5;
            // 
            // teVatNumber
            // 
            this.teVatNumber.Location = new System.Drawing.Point(191, 187);
            this.teVatNumber.Name = "teVatNumber";
            this.teVatNumber.Properties.MaxLength = 100;
            this.teVatNumber.Size = new System.Drawing.Size(79, 20);
            this.teVatNumber.StyleController = this.layoutControl1;
            this.teVatNumber.TabIndex = 1;
            this.teVatNumber.Validating += new System.ComponentModel.CancelEventHandler(this.teVatNumber_Validating);
            // 
            // teNotes
            // 
            this.teNotes.Location = new System.Drawing.Point(191, 527);
            this.teNotes.Margin = new System.Windows.Forms.Padding(2);
            this.teNotes.Name = "teNotes";
            this.teNotes.Size = new System.Drawing.Size(345, 20);
            this.teNotes.StyleController = this.layoutControl1;
            this.teNotes.TabIndex = 55;
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(165, 515);
            this.textEdit1.Margin = new System.Windows.Forms.Padding(2);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(389, 20);
            this.textEdit1.StyleController = this.layoutControl1;
            this.textEdit1.TabIndex = 56;
            // 
            // teEstablishmentFiscalCodeCompany
            // 
            this.teEstablishmentFiscalCodeCompany.Location = new System.Drawing.Point(191, 263);
            this.teEstablishmentFiscalCodeCompany.Name = "teEstablishmentFiscalCodeCompany";
            this.teEstablishmentFiscalCodeCompany.Size = new System.Drawing.Size(346, 20);
            this.teEstablishmentFiscalCodeCompany.StyleController = this.layoutControl1;
            this.teEstablishmentFiscalCodeCompany.TabIndex = 57;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit1;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 27);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(728, 27);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(37, 16);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgAdress,
            this.lcgContact,
            this.lcgCompanyInfo,
            this.lcgInfoClientBillingInformation,
            this.lcgPersonalInfo,
            this.lcgAbout,
            this.simpleSeparator1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(546, 565);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcgAdress
            // 
            this.lcgAdress.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcgAdress.AppearanceItemCaption.Options.UseFont = true;
            this.lcgAdress.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("lcgAdress.CaptionImageOptions.Image")));
            this.lcgAdress.CustomizationFormText = "Adress";
            this.lcgAdress.ExpandButtonVisible = true;
            this.lcgAdress.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPostalCode,
            this.lciCity,
            this.lciCountry,
            this.lciStreetName,
            this.lciStreetNumber,
            this.lciRegionCode,
            this.lciAppartmentNumber});
            this.lcgAdress.Location = new System.Drawing.Point(0, 313);
            this.lcgAdress.Name = "lcgAdress";
            this.lcgAdress.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.lcgAdress.Size = new System.Drawing.Size(543, 127);
            this.lcgAdress.Text = "Adress";
            // 
            // lciPostalCode
            // 
            this.lciPostalCode.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lciPostalCode.AppearanceItemCaption.Options.UseFont = true;
            this.lciPostalCode.Control = this.tePostalCode;
            this.lciPostalCode.CustomizationFormText = "Postal Code";
            this.lciPostalCode.Location = new System.Drawing.Point(266, 24);
            this.lciPostalCode.Name = "lciPostalCode";
            this.lciPostalCode.Size = new System.Drawing.Size(267, 24);
            this.lciPostalCode.Text = "Postal Code";
            this.lciPostalCode.TextSize = new System.Drawing.Size(171, 18);
            // 
            // lciCity
            // 
            this.lciCity.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lciCity.AppearanceItemCaption.Options.UseFont = true;
            this.lciCity.Control = this.teCity;
            this.lciCity.CustomizationFormText = "City";
            this.lciCity.Location = new System.Drawing.Point(0, 48);
            this.lciCity.Name = "lciCity";
            this.lciCity.Size = new System.Drawing.Size(266, 24);
            this.lciCity.Text = "City";
            this.lciCity.TextSize = new System.Drawing.Size(171, 18);
            // 
            // lciCountry
            // 
            this.lciCountry.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lciCountry.AppearanceItemCaption.Options.UseFont = true;
            this.lciCountry.Control = this.lueCountry;
            this.lciCountry.CustomizationFormText = "Country";
            this.lciCountry.Location = new System.Drawing.Point(0, 72);
            this.lciCountry.Name = "lciCountry";
            this.lciCountry.Size = new System.Drawing.Size(533, 24);
            this.lciCountry.Text = "Country";
            this.lciCountry.TextSize = new System.Drawing.Size(171, 18);
            // 
            // lciStreetName
            // 
            this.lciStreetName.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lciStreetName.AppearanceItemCaption.Options.UseFont = true;
            this.lciStreetName.Control = this.teStreetName;
            this.lciStreetName.CustomizationFormText = "Street Name";
            this.lciStreetName.Location = new System.Drawing.Point(0, 0);
            this.lciStreetName.Name = "lciStreetName";
            this.lciStreetName.Size = new System.Drawing.Size(266, 24);
            this.lciStreetName.Text = "Street Name";
            this.lciStreetName.TextSize = new System.Drawing.Size(171, 18);
            // 
            // lciStreetNumber
            // 
            this.lciStreetNumber.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lciStreetNumber.AppearanceItemCaption.Options.UseFont = true;
            this.lciStreetNumber.Control = this.teStreetNumber;
            this.lciStreetNumber.CustomizationFormText = "Street Number";
            this.lciStreetNumber.Location = new System.Drawing.Point(266, 0);
            this.lciStreetNumber.Name = "lciStreetNumber";
            this.lciStreetNumber.Size = new System.Drawing.Size(267, 24);
            this.lciStreetNumber.Text = "Street No.";
            this.lciStreetNumber.TextSize = new System.Drawing.Size(171, 18);
            // 
            // lciRegionCode
            // 
            this.lciRegionCode.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lciRegionCode.AppearanceItemCaption.Options.UseFont = true;
            this.lciRegionCode.Control = this.teRegionCode;
            this.lciRegionCode.CustomizationFormText = "Region Code";
            this.lciRegionCode.Location = new System.Drawing.Point(266, 48);
            this.lciRegionCode.Name = "lciRegionCode";
            this.lciRegionCode.Size = new System.Drawing.Size(267, 24);
            this.lciRegionCode.Text = "Region Code";
            this.lciRegionCode.TextSize = new System.Drawing.Size(171, 18);
            // 
            // lciAppartmentNumber
            // 
            this.lciAppartmentNumber.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lciAppartmentNumber.AppearanceItemCaption.Options.UseFont = true;
            this.lciAppartmentNumber.Control = this.teAppartmentNumber;
            this.lciAppartmentNumber.CustomizationFormText = "Appartment Number";
            this.lciAppartmentNumber.Location = new System.Drawing.Point(0, 24);
            this.lciAppartmentNumber.Name = "lciAppartmentNumber";
            this.lciAppartmentNumber.Size = new System.Drawing.Size(266, 24);
            this.lciAppartmentNumber.Text = "Appartm. No";
            this.lciAppartmentNumber.TextSize = new System.Drawing.Size(171, 18);
            // 
            // lcgContact
            // 
            this.lcgContact.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcgContact.AppearanceItemCaption.Options.UseFont = true;
            this.lcgContact.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("lcgContact.CaptionImageOptions.Image")));
            this.lcgContact.CustomizationFormText = "Contact";
            this.lcgContact.ExpandButtonVisible = true;
            this.lcgContact.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciMobile,
            this.lciEmail,
            this.lciTel});
            this.lcgContact.Location = new System.Drawing.Point(0, 440);
            this.lcgContact.Name = "lcgContact";
            this.lcgContact.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.lcgContact.Size = new System.Drawing.Size(543, 79);
            this.lcgContact.Text = "Contact";
            // 
            // lciMobile
            // 
            this.lciMobile.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lciMobile.AppearanceItemCaption.Options.UseFont = true;
            this.lciMobile.Control = this.teMobile;
            this.lciMobile.CustomizationFormText = "Mobile";
            this.lciMobile.Location = new System.Drawing.Point(0, 0);
            this.lciMobile.Name = "lciMobile";
            this.lciMobile.Size = new System.Drawing.Size(266, 24);
            this.lciMobile.Text = "Mobile";
            this.lciMobile.TextSize = new System.Drawing.Size(171, 18);
            // 
            // lciEmail
            // 
            this.lciEmail.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lciEmail.AppearanceItemCaption.Options.UseFont = true;
            this.lciEmail.Control = this.teEmail;
            this.lciEmail.CustomizationFormText = "Email";
            this.lciEmail.Location = new System.Drawing.Point(0, 24);
            this.lciEmail.Name = "lciEmail";
            this.lciEmail.Size = new System.Drawing.Size(533, 24);
            this.lciEmail.Text = "Email";
            this.lciEmail.TextSize = new System.Drawing.Size(171, 18);
            // 
            // lciTel
            // 
            this.lciTel.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lciTel.AppearanceItemCaption.Options.UseFont = true;
            this.lciTel.Control = this.teTel;
            this.lciTel.Location = new System.Drawing.Point(266, 0);
            this.lciTel.Name = "lciTel";
            this.lciTel.Size = new System.Drawing.Size(267, 24);
            this.lciTel.Text = "Tel";
            this.lciTel.TextSize = new System.Drawing.Size(171, 18);
            // 
            // lcgCompanyInfo
            // 
            this.lcgCompanyInfo.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcgCompanyInfo.AppearanceItemCaption.Options.UseFont = true;
            this.lcgCompanyInfo.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("lcgCompanyInfo.CaptionImageOptions.Image")));
            this.lcgCompanyInfo.CaptionImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.Full;
            this.lcgCompanyInfo.CustomizationFormText = "Identity";
            this.lcgCompanyInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemCompanyName,
            this.layoutControlItemFiscalCodeCompany,
            this.layoutControlItemDestinationCode,
            this.layoutControlItemVATNumber,
            this.layoutControlItem2,
            this.layoutControlItemEstablishmentFiscalCodeCompany});
            this.lcgCompanyInfo.Location = new System.Drawing.Point(0, 158);
            this.lcgCompanyInfo.Name = "lcgCompanyInfo";
            this.lcgCompanyInfo.OptionsItemText.TextToControlDistance = 3;
            this.lcgCompanyInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.lcgCompanyInfo.Size = new System.Drawing.Size(543, 155);
            this.lcgCompanyInfo.Text = "Business Info ";
            // 
            // layoutControlItemCompanyName
            // 
            this.layoutControlItemCompanyName.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItemCompanyName.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemCompanyName.Control = this.teCompanyName;
            this.layoutControlItemCompanyName.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItemCompanyName.CustomizationFormText = "Last Name";
            this.layoutControlItemCompanyName.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItemCompanyName.Name = "layoutControlItemCompanyName";
            this.layoutControlItemCompanyName.Size = new System.Drawing.Size(533, 24);
            this.layoutControlItemCompanyName.Text = "Company Name:  ";
            this.layoutControlItemCompanyName.TextSize = new System.Drawing.Size(171, 18);
            // 
            // layoutControlItemFiscalCodeCompany
            // 
            this.layoutControlItemFiscalCodeCompany.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItemFiscalCodeCompany.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemFiscalCodeCompany.Control = this.teFiscalCodeCompany;
            this.layoutControlItemFiscalCodeCompany.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItemFiscalCodeCompany.CustomizationFormText = "Birth Place";
            this.layoutControlItemFiscalCodeCompany.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItemFiscalCodeCompany.Name = "layoutControlItemFiscalCodeCompany";
            this.layoutControlItemFiscalCodeCompany.Size = new System.Drawing.Size(533, 24);
            this.layoutControlItemFiscalCodeCompany.Text = "Fiscal Code:    ";
            this.layoutControlItemFiscalCodeCompany.TextSize = new System.Drawing.Size(171, 18);
            // 
            // layoutControlItemDestinationCode
            // 
            this.layoutControlItemDestinationCode.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItemDestinationCode.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemDestinationCode.Control = this.teDestinationCode;
            this.layoutControlItemDestinationCode.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItemDestinationCode.CustomizationFormText = "Fiscal Code";
            this.layoutControlItemDestinationCode.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItemDestinationCode.Name = "layoutControlItemDestinationCode";
            this.layoutControlItemDestinationCode.Size = new System.Drawing.Size(533, 24);
            this.layoutControlItemDestinationCode.Text = "Destination Code/PEC: ";
            this.layoutControlItemDestinationCode.TextSize = new System.Drawing.Size(171, 18);
            // 
            // layoutControlItemVATNumber
            // 
            this.layoutControlItemVATNumber.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItemVATNumber.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemVATNumber.Control = this.teVatNumber;
            this.layoutControlItemVATNumber.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItemVATNumber.CustomizationFormText = "First Name";
            this.layoutControlItemVATNumber.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemVATNumber.Name = "layoutControlItemVATNumber";
            this.layoutControlItemVATNumber.Size = new System.Drawing.Size(266, 28);
            this.layoutControlItemVATNumber.Text = "VAT Number:  ";
            this.layoutControlItemVATNumber.TextSize = new System.Drawing.Size(171, 18);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.sbCheck;
            this.layoutControlItem2.Location = new System.Drawing.Point(266, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(267, 28);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItemEstablishmentFiscalCodeCompany
            // 
            this.layoutControlItemEstablishmentFiscalCodeCompany.Control = this.teEstablishmentFiscalCodeCompany;
            this.layoutControlItemEstablishmentFiscalCodeCompany.Location = new System.Drawing.Point(0, 76);
            this.layoutControlItemEstablishmentFiscalCodeCompany.Name = "layoutControlItemEstablishmentFiscalCodeCompany";
            this.layoutControlItemEstablishmentFiscalCodeCompany.Size = new System.Drawing.Size(533, 24);
            this.layoutControlItemEstablishmentFiscalCodeCompany.Text = "Establishment Fiscal Code:";
            this.layoutControlItemEstablishmentFiscalCodeCompany.TextSize = new System.Drawing.Size(171, 18);
            // 
            // lcgInfoClientBillingInformation
            // 
            this.lcgInfoClientBillingInformation.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcgInfoClientBillingInformation.AppearanceItemCaption.Options.UseFont = true;
            this.lcgInfoClientBillingInformation.CustomizationFormText = "Identity";
            this.lcgInfoClientBillingInformation.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.lcgInfoClientBillingInformation.Location = new System.Drawing.Point(0, 0);
            this.lcgInfoClientBillingInformation.Name = "lcgInfo2";
            this.lcgInfoClientBillingInformation.OptionsItemText.TextToControlDistance = 3;
            this.lcgInfoClientBillingInformation.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.lcgInfoClientBillingInformation.Size = new System.Drawing.Size(543, 55);
            this.lcgInfoClientBillingInformation.Text = " Client Billing Information ";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cbIsLegalPerson;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(533, 24);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lcgPersonalInfo
            // 
            this.lcgPersonalInfo.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcgPersonalInfo.AppearanceItemCaption.Options.UseFont = true;
            this.lcgPersonalInfo.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("lcgPersonalInfo.CaptionImageOptions.Image")));
            this.lcgPersonalInfo.CustomizationFormText = "Identity";
            this.lcgPersonalInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemLastName,
            this.layoutControlItemFiscalCode,
            this.layoutControlItemFirstName});
            this.lcgPersonalInfo.Location = new System.Drawing.Point(0, 55);
            this.lcgPersonalInfo.Name = "lcgPersonalInfo";
            this.lcgPersonalInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.lcgPersonalInfo.Size = new System.Drawing.Size(543, 103);
            this.lcgPersonalInfo.Text = "Personal Info";
            // 
            // layoutControlItemLastName
            // 
            this.layoutControlItemLastName.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItemLastName.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemLastName.Control = this.teLastName;
            this.layoutControlItemLastName.CustomizationFormText = "Last Name";
            this.layoutControlItemLastName.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemLastName.Name = "layoutControlItemLastName";
            this.layoutControlItemLastName.Size = new System.Drawing.Size(533, 24);
            this.layoutControlItemLastName.Text = "Last Name";
            this.layoutControlItemLastName.TextSize = new System.Drawing.Size(171, 18);
            // 
            // layoutControlItemFiscalCode
            // 
            this.layoutControlItemFiscalCode.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItemFiscalCode.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemFiscalCode.Control = this.teFiscalCode;
            this.layoutControlItemFiscalCode.CustomizationFormText = "Fiscal Code";
            this.layoutControlItemFiscalCode.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemFiscalCode.Name = "layoutControlItemFiscalCode";
            this.layoutControlItemFiscalCode.Size = new System.Drawing.Size(533, 24);
            this.layoutControlItemFiscalCode.Text = "Fiscal Code";
            this.layoutControlItemFiscalCode.TextSize = new System.Drawing.Size(171, 18);
            // 
            // layoutControlItemFirstName
            // 
            this.layoutControlItemFirstName.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItemFirstName.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemFirstName.Control = this.teFirstName;
            this.layoutControlItemFirstName.CustomizationFormText = "First Name";
            this.layoutControlItemFirstName.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemFirstName.Name = "layoutControlItemFirstName";
            this.layoutControlItemFirstName.Size = new System.Drawing.Size(533, 24);
            this.layoutControlItemFirstName.Text = "First Name";
            this.layoutControlItemFirstName.TextSize = new System.Drawing.Size(171, 18);
            // 
            // lcgAbout
            // 
            this.lcgAbout.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcgAbout.AppearanceItemCaption.Options.UseFont = true;
            this.lcgAbout.CustomizationFormText = "About";
            this.lcgAbout.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciNotes,
            this.simpleSeparator2,
            this.emptySpaceItem1});
            this.lcgAbout.Location = new System.Drawing.Point(0, 519);
            this.lcgAbout.Name = "lcgAbout";
            this.lcgAbout.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.lcgAbout.Size = new System.Drawing.Size(543, 44);
            this.lcgAbout.TextVisible = false;
            // 
            // lciNotes
            // 
            this.lciNotes.Control = this.teNotes;
            this.lciNotes.Location = new System.Drawing.Point(0, 0);
            this.lciNotes.Name = "lciNotes";
            this.lciNotes.Size = new System.Drawing.Size(532, 24);
            this.lciNotes.Text = "Notes";
            this.lciNotes.TextSize = new System.Drawing.Size(171, 18);
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.Location = new System.Drawing.Point(532, 0);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(1, 34);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(532, 10);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.Location = new System.Drawing.Point(543, 0);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(1, 563);
            this.simpleSeparator1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // InvoiceClientInfoUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "InvoiceClientInfoUserControl";
            this.Size = new System.Drawing.Size(563, 541);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFiscalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePostalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRegionCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStreetName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStreetNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAppartmentNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFiscalCodeCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDestinationCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teVatNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEstablishmentFiscalCodeCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgAdress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPostalCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStreetName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStreetNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRegionCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAppartmentNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMobile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCompanyInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCompanyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFiscalCodeCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDestinationCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVATNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEstablishmentFiscalCodeCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgInfoClientBillingInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPersonalInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFiscalCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgAbout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit teTel;
        private DevExpress.XtraEditors.TextEdit teLastName;
        private DevExpress.XtraEditors.TextEdit teFiscalCode;
        private DevExpress.XtraEditors.TextEdit teFirstName;
        private DevExpress.XtraEditors.TextEdit tePostalCode;
        private DevExpress.XtraEditors.TextEdit teCity;
        private DevExpress.XtraEditors.TextEdit teRegionCode;
        private DevExpress.XtraEditors.LookUpEdit lueCountry;
        private DevExpress.XtraEditors.TextEdit teStreetName;
        private DevExpress.XtraEditors.TextEdit teStreetNumber;
        private DevExpress.XtraEditors.TextEdit teAppartmentNumber;
        private DevExpress.XtraEditors.TextEdit teMobile;
        public DevExpress.XtraEditors.TextEdit teEmail;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgPersonalInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLastName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFiscalCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFirstName;
        private DevExpress.XtraLayout.LayoutControlGroup lcgAdress;
        private DevExpress.XtraLayout.LayoutControlItem lciPostalCode;
        private DevExpress.XtraLayout.LayoutControlItem lciCity;
        private DevExpress.XtraLayout.LayoutControlItem lciCountry;
        private DevExpress.XtraLayout.LayoutControlItem lciStreetName;
        private DevExpress.XtraLayout.LayoutControlItem lciStreetNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciRegionCode;
        private DevExpress.XtraLayout.LayoutControlItem lciAppartmentNumber;
        public DevExpress.XtraLayout.LayoutControlGroup lcgContact;
        private DevExpress.XtraLayout.LayoutControlItem lciMobile;
        private DevExpress.XtraLayout.LayoutControlItem lciEmail;
        private DevExpress.XtraLayout.LayoutControlItem lciTel;
        private DevExpress.XtraEditors.TextEdit teCompanyName;
        private DevExpress.XtraEditors.TextEdit teFiscalCodeCompany;
        private DevExpress.XtraEditors.TextEdit teDestinationCode;
        private DevExpress.XtraEditors.TextEdit teVatNumber;
        private DevExpress.XtraLayout.LayoutControlGroup lcgCompanyInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCompanyName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFiscalCodeCompany;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDestinationCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVATNumber;
        private DevExpress.XtraLayout.LayoutControlGroup lcgInfoClientBillingInformation;
        private System.Windows.Forms.CheckBox cbIsLegalPerson;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton sbCheck;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit teNotes;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        public DevExpress.XtraLayout.LayoutControlGroup lcgAbout;
        private DevExpress.XtraLayout.LayoutControlItem lciNotes;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.TextEdit teEstablishmentFiscalCodeCompany;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEstablishmentFiscalCodeCompany;
    }
}
