namespace NorvoVik.DataSources {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MainPosDataSet : global::System.Data.DataSet {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["Licenses"] != null)) {
                    base.Tables.Add(new LicensesDataTable(ds.Tables["Licenses"]));
                }
                if ((ds.Tables["ReceiptsInfo"] != null)) {
                    base.Tables.Add(new ReceiptsInfoDataTable(ds.Tables["ReceiptsInfo"]));
                }
                if ((ds.Tables["ReturnProductReasons"] != null)) {
                    base.Tables.Add(new ReturnProductReasonsDataTable(ds.Tables["ReturnProductReasons"]));
                }
                if ((ds.Tables["WorkReceiptDiscounts"] != null)) {
                    base.Tables.Add(new WorkReceiptDiscountsDataTable(ds.Tables["WorkReceiptDiscounts"]));
                }
                if ((ds.Tables["WorkReceiptRowsDiscounts"] != null)) {
                    base.Tables.Add(new WorkReceiptRowsDiscountsDataTable(ds.Tables["WorkReceiptRowsDiscounts"]));
                }
                if ((ds.Tables["TotalAmountAndQuantityPerDay"] != null)) {
                    base.Tables.Add(new TotalAmountAndQuantityPerDayDataTable(ds.Tables["TotalAmountAndQuantityPerDay"]));
                }
                if ((ds.Tables["ProductContainerTypes"] != null)) {
                    base.Tables.Add(new ProductContainerTypesDataTable(ds.Tables["ProductContainerTypes"]));
                }
                if ((ds.Tables["EmployeesView"] != null)) {
                    base.Tables.Add(new EmployeesViewDataTable(ds.Tables["EmployeesView"]));
                }
                if ((ds.Tables["CountryVats"] != null)) {
                    base.Tables.Add(new CountryVatsDataTable(ds.Tables["CountryVats"]));
                }
                if ((ds.Tables["ComboGroups"] != null)) {
                    base.Tables.Add(new ComboGroupsDataTable(ds.Tables["ComboGroups"]));
                }
                if ((ds.Tables["POSVoucherGetVoucherGenerator"] != null)) {
                    base.Tables.Add(new POSVoucherGetVoucherGeneratorDataTable(ds.Tables["POSVoucherGetVoucherGenerator"]));
                }
                if ((ds.Tables["POSBarcodeDecoderForVouchers"] != null)) {
                    base.Tables.Add(new POSBarcodeDecoderForVouchersDataTable(ds.Tables["POSBarcodeDecoderForVouchers"]));
                }
                if ((ds.Tables["ProductSellingInfo"] != null)) {
                    base.Tables.Add(new ProductSellingInfoDataTable(ds.Tables["ProductSellingInfo"]));
                }
                if ((ds.Tables["Promotions"] != null)) {
                    base.Tables.Add(new PromotionsDataTable(ds.Tables["Promotions"]));
                }
                if ((ds.Tables["PromotionDetails"] != null)) {
                    base.Tables.Add(new PromotionDetailsDataTable(ds.Tables["PromotionDetails"]));
                }
                if ((ds.Tables["WorkReceiptRows"] != null)) {
                    base.Tables.Add(new WorkReceiptRowsDataTable(ds.Tables["WorkReceiptRows"]));
                }
                if ((ds.Tables["Seasons"] != null)) {
                    base.Tables.Add(new SeasonsDataTable(ds.Tables["Seasons"]));
                }
                if ((ds.Tables["ReceiptsPayments"] != null)) {
                    base.Tables.Add(new ReceiptsPaymentsDataTable(ds.Tables["ReceiptsPayments"]));
                }
                if ((ds.Tables["PromotionsCumulability"] != null)) {
                    base.Tables.Add(new PromotionsCumulabilityDataTable(ds.Tables["PromotionsCumulability"]));
                }
                if ((ds.Tables["TicketRows"] != null)) {
                    base.Tables.Add(new TicketRowsDataTable(ds.Tables["TicketRows"]));
                }
                if ((ds.Tables["TicketRowDiscounts"] != null)) {
                    base.Tables.Add(new TicketRowDiscountsDataTable(ds.Tables["TicketRowDiscounts"]));
                }
                if ((ds.Tables["WinReceiptRecords"] != null)) {
                    base.Tables.Add(new WinReceiptRecordsDataTable(ds.Tables["WinReceiptRecords"]));
                }
                if ((ds.Tables["TicketRowPromotions"] != null)) {
                    base.Tables.Add(new TicketRowPromotionsDataTable(ds.Tables["TicketRowPromotions"]));
                }
                if ((ds.Tables["WorkReceiptVatsDetails"] != null)) {
                    base.Tables.Add(new WorkReceiptVatsDetailsDataTable(ds.Tables["WorkReceiptVatsDetails"]));
                }
                if ((ds.Tables["TicketRowManualDiscounts"] != null)) {
                    base.Tables.Add(new TicketRowManualDiscountsDataTable(ds.Tables["TicketRowManualDiscounts"]));
                }
                if ((ds.Tables["ExcludedTicketRowPromotions"] != null)) {
                    base.Tables.Add(new ExcludedTicketRowPromotionsDataTable(ds.Tables["ExcludedTicketRowPromotions"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableLicenses = ((LicensesDataTable)(base.Tables["Licenses"]));
            if ((initTable == true)) {
                if ((this.tableLicenses != null)) {
                    this.tableLicenses.InitVars();
                }
            }
            this.tableReceiptsInfo = ((ReceiptsInfoDataTable)(base.Tables["ReceiptsInfo"]));
            if ((initTable == true)) {
                if ((this.tableReceiptsInfo != null)) {
                    this.tableReceiptsInfo.InitVars();
                }
            }
            this.tableReturnProductReasons = ((ReturnProductReasonsDataTable)(base.Tables["ReturnProductReasons"]));
            if ((initTable == true)) {
                if ((this.tableReturnProductReasons != null)) {
                    this.tableReturnProductReasons.InitVars();
                }
            }
            this.tableWorkReceiptDiscounts = ((WorkReceiptDiscountsDataTable)(base.Tables["WorkReceiptDiscounts"]));
            if ((initTable == true)) {
                if ((this.tableWorkReceiptDiscounts != null)) {
                    this.tableWorkReceiptDiscounts.InitVars();
                }
            }
            this.tableWorkReceiptRowsDiscounts = ((WorkReceiptRowsDiscountsDataTable)(base.Tables["WorkReceiptRowsDiscounts"]));
            if ((initTable == true)) {
                if ((this.tableWorkReceiptRowsDiscounts != null)) {
                    this.tableWorkReceiptRowsDiscounts.InitVars();
                }
            }
            this.tableTotalAmountAndQuantityPerDay = ((TotalAmountAndQuantityPerDayDataTable)(base.Tables["TotalAmountAndQuantityPerDay"]));
            if ((initTable == true)) {
                if ((this.tableTotalAmountAndQuantityPerDay != null)) {
                    this.tableTotalAmountAndQuantityPerDay.InitVars();
                }
            }
            this.tableProductContainerTypes = ((ProductContainerTypesDataTable)(base.Tables["ProductContainerTypes"]));
            if ((initTable == true)) {
                if ((this.tableProductContainerTypes != null)) {
                    this.tableProductContainerTypes.InitVars();
                }
            }
            this.tableEmployeesView = ((EmployeesViewDataTable)(base.Tables["EmployeesView"]));
            if ((initTable == true)) {
                if ((this.tableEmployeesView != null)) {
                    this.tableEmployeesView.InitVars();
                }
            }
            this.tableCountryVats = ((CountryVatsDataTable)(base.Tables["CountryVats"]));
            if ((initTable == true)) {
                if ((this.tableCountryVats != null)) {
                    this.tableCountryVats.InitVars();
                }
            }
            this.tableComboGroups = ((ComboGroupsDataTable)(base.Tables["ComboGroups"]));
            if ((initTable == true)) {
                if ((this.tableComboGroups != null)) {
                    this.tableComboGroups.InitVars();
                }
            }
            this.tablePOSVoucherGetVoucherGenerator = ((POSVoucherGetVoucherGeneratorDataTable)(base.Tables["POSVoucherGetVoucherGenerator"]));
            if ((initTable == true)) {
                if ((this.tablePOSVoucherGetVoucherGenerator != null)) {
                    this.tablePOSVoucherGetVoucherGenerator.InitVars();
                }
            }
            this.tablePOSBarcodeDecoderForVouchers = ((POSBarcodeDecoderForVouchersDataTable)(base.Tables["POSBarcodeDecoderForVouchers"]));
            if ((initTable == true)) {
                if ((this.tablePOSBarcodeDecoderForVouchers != null)) {
                    this.tablePOSBarcodeDecoderForVouchers.InitVars();
                }
            }
            this.tableProductSellingInfo = ((ProductSellingInfoDataTable)(base.Tables["ProductSellingInfo"]));
            if ((initTable == true)) {
                if ((this.tableProductSellingInfo != null)) {
                    this.tableProductSellingInfo.InitVars();
                }
            }
            this.tablePromotions = ((PromotionsDataTable)(base.Tables["Promotions"]));
            if ((initTable == true)) {
                if ((this.tablePromotions != null)) {
                    this.tablePromotions.InitVars();
                }
            }
            this.tablePromotionDetails = ((PromotionDetailsDataTable)(base.Tables["PromotionDetails"]));
            if ((initTable == true)) {
                if ((this.tablePromotionDetails != null)) {
                    this.tablePromotionDetails.InitVars();
                }
            }
            this.tableWorkReceiptRows = ((WorkReceiptRowsDataTable)(base.Tables["WorkReceiptRows"]));
            if ((initTable == true)) {
                if ((this.tableWorkReceiptRows != null)) {
                    this.tableWorkReceiptRows.InitVars();
                }
            }
            this.tableSeasons = ((SeasonsDataTable)(base.Tables["Seasons"]));
            if ((initTable == true)) {
                if ((this.tableSeasons != null)) {
                    this.tableSeasons.InitVars();
                }
            }
            this.tableReceiptsPayments = ((ReceiptsPaymentsDataTable)(base.Tables["ReceiptsPayments"]));
            if ((initTable == true)) {
                if ((this.tableReceiptsPayments != null)) {
                    this.tableReceiptsPayments.InitVars();
                }
            }
            this.tablePromotionsCumulability = ((PromotionsCumulabilityDataTable)(base.Tables["PromotionsCumulability"]));
            if ((initTable == true)) {
                if ((this.tablePromotionsCumulability != null)) {
                    this.tablePromotionsCumulability.InitVars();
                }
            }
            this.tableTicketRows = ((TicketRowsDataTable)(base.Tables["TicketRows"]));
            if ((initTable == true)) {
                if ((this.tableTicketRows != null)) {
                    this.tableTicketRows.InitVars();
                }
            }
            this.tableTicketRowDiscounts = ((TicketRowDiscountsDataTable)(base.Tables["TicketRowDiscounts"]));
            if ((initTable == true)) {
                if ((this.tableTicketRowDiscounts != null)) {
                    this.tableTicketRowDiscounts.InitVars();
                }
            }
            this.tableWinReceiptRecords = ((WinReceiptRecordsDataTable)(base.Tables["WinReceiptRecords"]));
            if ((initTable == true)) {
                if ((this.tableWinReceiptRecords != null)) {
                    this.tableWinReceiptRecords.InitVars();
                }
            }
            this.tableTicketRowPromotions = ((TicketRowPromotionsDataTable)(base.Tables["TicketRowPromotions"]));
            if ((initTable == true)) {
                if ((this.tableTicketRowPromotions != null)) {
                    this.tableTicketRowPromotions.InitVars();
                }
            }
            this.tableWorkReceiptVatsDetails = ((WorkReceiptVatsDetailsDataTable)(base.Tables["WorkReceiptVatsDetails"]));
            if ((initTable == true)) {
                if ((this.tableWorkReceiptVatsDetails != null)) {
                    this.tableWorkReceiptVatsDetails.InitVars();
                }
            }
            this.tableTicketRowManualDiscounts = ((TicketRowManualDiscountsDataTable)(base.Tables["TicketRowManualDiscounts"]));
            if ((initTable == true)) {
                if ((this.tableTicketRowManualDiscounts != null)) {
                    this.tableTicketRowManualDiscounts.InitVars();
                }
            }
            this.tableExcludedTicketRowPromotions = ((ExcludedTicketRowPromotionsDataTable)(base.Tables["ExcludedTicketRowPromotions"]));
            if ((initTable == true)) {
                if ((this.tableExcludedTicketRowPromotions != null)) {
                    this.tableExcludedTicketRowPromotions.InitVars();
                }
            }
            this.relationPromotions_TicketRowDiscounts = this.Relations["Promotions_TicketRowDiscounts"];
            this.relationFK_TicketRows_TicketRowDiscounts = this.Relations["FK_TicketRows_TicketRowDiscounts"];
            this.relationFK_Promotions_ComboGroups = this.Relations["FK_Promotions_ComboGroups"];
            this.relationFK_Promotions_POSLoadActivePromotionDetails = this.Relations["FK_Promotions_POSLoadActivePromotionDetails"];
            this.relationFK_TicketRows_TicketRowPromotions = this.Relations["FK_TicketRows_TicketRowPromotions"];
            this.relationFK_Promotions_TicketRowPromotions = this.Relations["FK_Promotions_TicketRowPromotions"];
            this.relationFK_WorkReceiptRowsDiscounts_WorkReceiptRows = this.Relations["FK_WorkReceiptRowsDiscounts_WorkReceiptRows"];
            this.relationTicketRows_TicketRowManualDiscounts = this.Relations["TicketRows_TicketRowManualDiscounts"];
            this.relationExcludedTicketRowPromotions_TicketRows = this.Relations["ExcludedTicketRowPromotions_TicketRows"];
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "MainPosDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/MainPosDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableLicenses = new LicensesDataTable();
            base.Tables.Add(this.tableLicenses);
            this.tableReceiptsInfo = new ReceiptsInfoDataTable();
            base.Tables.Add(this.tableReceiptsInfo);
            this.tableReturnProductReasons = new ReturnProductReasonsDataTable();
            base.Tables.Add(this.tableReturnProductReasons);
            this.tableWorkReceiptDiscounts = new WorkReceiptDiscountsDataTable();
            base.Tables.Add(this.tableWorkReceiptDiscounts);
            this.tableWorkReceiptRowsDiscounts = new WorkReceiptRowsDiscountsDataTable();
            base.Tables.Add(this.tableWorkReceiptRowsDiscounts);
            this.tableTotalAmountAndQuantityPerDay = new TotalAmountAndQuantityPerDayDataTable();
            base.Tables.Add(this.tableTotalAmountAndQuantityPerDay);
            this.tableProductContainerTypes = new ProductContainerTypesDataTable();
            base.Tables.Add(this.tableProductContainerTypes);
            this.tableEmployeesView = new EmployeesViewDataTable();
            base.Tables.Add(this.tableEmployeesView);
            this.tableCountryVats = new CountryVatsDataTable();
            base.Tables.Add(this.tableCountryVats);
            this.tableComboGroups = new ComboGroupsDataTable();
            base.Tables.Add(this.tableComboGroups);
            this.tablePOSVoucherGetVoucherGenerator = new POSVoucherGetVoucherGeneratorDataTable();
            base.Tables.Add(this.tablePOSVoucherGetVoucherGenerator);
            this.tablePOSBarcodeDecoderForVouchers = new POSBarcodeDecoderForVouchersDataTable();
            base.Tables.Add(this.tablePOSBarcodeDecoderForVouchers);
            this.tableProductSellingInfo = new ProductSellingInfoDataTable();
            base.Tables.Add(this.tableProductSellingInfo);
            this.tablePromotions = new PromotionsDataTable();
            base.Tables.Add(this.tablePromotions);
            this.tablePromotionDetails = new PromotionDetailsDataTable();
            base.Tables.Add(this.tablePromotionDetails);
            this.tableWorkReceiptRows = new WorkReceiptRowsDataTable();
            base.Tables.Add(this.tableWorkReceiptRows);
            this.tableSeasons = new SeasonsDataTable();
            base.Tables.Add(this.tableSeasons);
            this.tableReceiptsPayments = new ReceiptsPaymentsDataTable();
            base.Tables.Add(this.tableReceiptsPayments);
            this.tablePromotionsCumulability = new PromotionsCumulabilityDataTable();
            base.Tables.Add(this.tablePromotionsCumulability);
            this.tableTicketRows = new TicketRowsDataTable();
            base.Tables.Add(this.tableTicketRows);
            this.tableTicketRowDiscounts = new TicketRowDiscountsDataTable();
            base.Tables.Add(this.tableTicketRowDiscounts);
            this.tableWinReceiptRecords = new WinReceiptRecordsDataTable();
            base.Tables.Add(this.tableWinReceiptRecords);
            this.tableTicketRowPromotions = new TicketRowPromotionsDataTable();
            base.Tables.Add(this.tableTicketRowPromotions);
            this.tableWorkReceiptVatsDetails = new WorkReceiptVatsDetailsDataTable();
            base.Tables.Add(this.tableWorkReceiptVatsDetails);
            this.tableTicketRowManualDiscounts = new TicketRowManualDiscountsDataTable();
            base.Tables.Add(this.tableTicketRowManualDiscounts);
            this.tableExcludedTicketRowPromotions = new ExcludedTicketRowPromotionsDataTable();
            base.Tables.Add(this.tableExcludedTicketRowPromotions);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Promotions_ComboGroups", new global::System.Data.DataColumn[] {
                        this.tablePromotions.PromotionIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableComboGroups.PromotionIdColumn});
            this.tableComboGroups.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Promotions_POSLoadActivePromotionDetails", new global::System.Data.DataColumn[] {
                        this.tablePromotions.PromotionIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePromotionDetails.PromotionIdColumn});
            this.tablePromotionDetails.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Promotions_TicketRowDiscounts", new global::System.Data.DataColumn[] {
                        this.tablePromotions.PromotionIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTicketRowDiscounts.PromotionIdColumn});
            this.tableTicketRowDiscounts.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_TicketRows_TicketRowDiscounts", new global::System.Data.DataColumn[] {
                        this.tableTicketRows.RowIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTicketRowDiscounts.RowIdColumn});
            this.tableTicketRowDiscounts.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_TicketRows_TicketRowPromotions", new global::System.Data.DataColumn[] {
                        this.tableTicketRows.RowIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTicketRowPromotions.RowIdColumn});
            this.tableTicketRowPromotions.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Promotions_TicketRowPromotions", new global::System.Data.DataColumn[] {
                        this.tablePromotions.PromotionIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTicketRowPromotions.PromotionIdColumn});
            this.tableTicketRowPromotions.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationPromotions_TicketRowDiscounts = new global::System.Data.DataRelation("Promotions_TicketRowDiscounts", new global::System.Data.DataColumn[] {
                        this.tablePromotions.PromotionIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTicketRowDiscounts.PromotionIdColumn}, false);
            this.Relations.Add(this.relationPromotions_TicketRowDiscounts);
            this.relationFK_TicketRows_TicketRowDiscounts = new global::System.Data.DataRelation("FK_TicketRows_TicketRowDiscounts", new global::System.Data.DataColumn[] {
                        this.tableTicketRows.RowIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTicketRowDiscounts.RowIdColumn}, false);
            this.Relations.Add(this.relationFK_TicketRows_TicketRowDiscounts);
            this.relationFK_Promotions_ComboGroups = new global::System.Data.DataRelation("FK_Promotions_ComboGroups", new global::System.Data.DataColumn[] {
                        this.tablePromotions.PromotionIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableComboGroups.PromotionIdColumn}, false);
            this.Relations.Add(this.relationFK_Promotions_ComboGroups);
            this.relationFK_Promotions_POSLoadActivePromotionDetails = new global::System.Data.DataRelation("FK_Promotions_POSLoadActivePromotionDetails", new global::System.Data.DataColumn[] {
                        this.tablePromotions.PromotionIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePromotionDetails.PromotionIdColumn}, false);
            this.Relations.Add(this.relationFK_Promotions_POSLoadActivePromotionDetails);
            this.relationFK_TicketRows_TicketRowPromotions = new global::System.Data.DataRelation("FK_TicketRows_TicketRowPromotions", new global::System.Data.DataColumn[] {
                        this.tableTicketRows.RowIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTicketRowPromotions.RowIdColumn}, false);
            this.Relations.Add(this.relationFK_TicketRows_TicketRowPromotions);
            this.relationFK_Promotions_TicketRowPromotions = new global::System.Data.DataRelation("FK_Promotions_TicketRowPromotions", new global::System.Data.DataColumn[] {
                        this.tablePromotions.PromotionIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTicketRowPromotions.PromotionIdColumn}, false);
            this.Relations.Add(this.relationFK_Promotions_TicketRowPromotions);
            this.relationFK_WorkReceiptRowsDiscounts_WorkReceiptRows = new global::System.Data.DataRelation("FK_WorkReceiptRowsDiscounts_WorkReceiptRows", new global::System.Data.DataColumn[] {
                        this.tableWorkReceiptRows.StoreIdColumn,
                        this.tableWorkReceiptRows.CashRegisterColumn,
                        this.tableWorkReceiptRows.RowIndexColumn}, new global::System.Data.DataColumn[] {
                        this.tableWorkReceiptRowsDiscounts.StoreIdColumn,
                        this.tableWorkReceiptRowsDiscounts.CashRegisterColumn,
                        this.tableWorkReceiptRowsDiscounts.RowIndexColumn}, false);
            this.Relations.Add(this.relationFK_WorkReceiptRowsDiscounts_WorkReceiptRows);
            this.relationTicketRows_TicketRowManualDiscounts = new global::System.Data.DataRelation("TicketRows_TicketRowManualDiscounts", new global::System.Data.DataColumn[] {
                        this.tableTicketRows.RowIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTicketRowManualDiscounts.RowIdColumn}, false);
            this.Relations.Add(this.relationTicketRows_TicketRowManualDiscounts);
            this.relationExcludedTicketRowPromotions_TicketRows = new global::System.Data.DataRelation("ExcludedTicketRowPromotions_TicketRows", new global::System.Data.DataColumn[] {
                        this.tableExcludedTicketRowPromotions.TicketRowRowIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTicketRows.RowIdColumn}, false);
            this.Relations.Add(this.relationExcludedTicketRowPromotions_TicketRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializeLicenses() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializeReceiptsInfo() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializeReturnProductReasons() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializeWorkReceiptDiscounts() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializeWorkReceiptRowsDiscounts() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializeTotalAmountAndQuantityPerDay() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializeProductContainerTypes() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializeEmployeesView() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializeCountryVats() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializeComboGroups() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializePOSVoucherGetVoucherGenerator() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializePOSBarcodeDecoderForVouchers() {
            return false;
        }
    }
}

#pragma warning restore 1591
