/*
 * Defines the Promotions table of the MainPosDataSet: a DataTable whose 63 typed columns hold one
 * promotion's settings per row, keyed by PromotionId. InitClass builds the columns in a fixed
 * order and sets the key and the null and length limits. InitVars re-links the column fields to a
 * table's own columns, and Clone calls it for that reason. AddPromotionsRow, NewPromotionsRow,
 * FindByPromotionId and RemovePromotionsRow wrap the base row calls with PromotionsRow-typed
 * signatures, and the overridden On… handlers pass each row event on as a typed event.
 * GetTypedTableSchema describes the table for XML schema export and registers the dataset schema
 * at most once per schema set.
 */
namespace NorvoVik.DataSources {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MainPosDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class PromotionsDataTable : global::System.Data.TypedTableBase<PromotionsRow> {
            
            /// <summary>
            /// Creates a row, fills every column at once and attaches it to the table, returning
            /// the attached row. Every parameter except the strings is a value type, so this method
            /// cannot leave a nullable int, decimal, bool, byte, TimeSpan or DateTime column as
            /// DBNull. To leave such columns empty, build the row with NewPromotionsRow, set only
            /// the wanted fields and pass it to Rows.Add. A call whose PromotionId already exists
            /// in the table fails when the row is added. A Code longer than 50 characters fails
            /// when the values are assigned, and nothing is added in either case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PromotionsRow AddPromotionsRow(int PromotionId, string Name, int PromotionTypeId, int CardTypeId, byte NxMTotalProductQty, byte NxMPromoProductQty, int NxMWkQty, decimal NxMWkDiscount, decimal ComboPrice, decimal ComboDiscountValue, string EffectCategory, decimal TriggerValueStep1, decimal EffectValueStep1, decimal TriggerValueStep2, decimal EffectValueStep2, decimal TriggerValueStep3, decimal EffectValueStep3, int EffectVoucherGeneratorId, string EffectVoucherGeneratorCode, bool ContainsAllProducts, bool IsExclusive, int PriorityIndex, string TriggerVoucherCode, string ColorName, int TriggerQuantity, byte ApplyEffectMultipleTimes, string PromoMessage, int Frequency, string InputType, int TriggerVoucherGeneratorId, bool WeekDay1Enabled, bool WeekDay2Enabled, bool WeekDay3Enabled, bool WeekDay4Enabled, bool WeekDay5Enabled, bool WeekDay6Enabled, bool WeekDay7Enabled, System.TimeSpan TimeStart, System.TimeSpan TimeEnd, bool IssueVoucherForTotalDiscountValue, int ComboFidelityPoints, string ContactRequiredFields, int ContactCriteriaId, string Code, string ExternalPromotionCode, string CriteriaString, decimal TriggerValueStep4, decimal EffectValueStep4, decimal TriggerValueStep5, decimal EffectValueStep5, decimal TriggerValueStep6, decimal EffectValueStep6, string NxMMode, int ContactClusterId, System.DateTime MaxSeasonStartDate, string FidelityPointsMultiplier, int MaxEffectQuantity, string EffectApplicationOrder, bool ApplyOnPromoPriceList, int MaxApplyTimes, bool UseRegularPrices, bool RequireFidelityCard, int CreateCompanyId) {
                // NewRow goes through NewRowFromBuilder below, so the returned DataRow is always a
                // PromotionsRow and this cast holds. The row is still detached here and is not yet
                // part of Rows.
                PromotionsRow rowPromotionsRow = ((PromotionsRow)(this.NewRow()));
                // ItemArray is matched to columns by position, so this order must equal the order
                // in which InitClass adds the columns. That order puts TriggerValueStep4 to
                // EffectValueStep6 after CriteriaString, not next to steps 1 to 3. If a column is
                // inserted in InitClass without moving its value here, every later value lands in
                // the wrong column or fails to convert to the column's type.
                object[] columnValuesArray = new object[] {
                        PromotionId,
                        Name,
                        PromotionTypeId,
                        CardTypeId,
                        NxMTotalProductQty,
                        NxMPromoProductQty,
                        NxMWkQty,
                        NxMWkDiscount,
                        ComboPrice,
                        ComboDiscountValue,
                        EffectCategory,
                        TriggerValueStep1,
                        EffectValueStep1,
                        TriggerValueStep2,
                        EffectValueStep2,
                        TriggerValueStep3,
                        EffectValueStep3,
                        EffectVoucherGeneratorId,
                        EffectVoucherGeneratorCode,
                        ContainsAllProducts,
                        IsExclusive,
                        PriorityIndex,
                        TriggerVoucherCode,
                        ColorName,
                        TriggerQuantity,
                        ApplyEffectMultipleTimes,
                        PromoMessage,
                        Frequency,
                        InputType,
                        TriggerVoucherGeneratorId,
                        WeekDay1Enabled,
                        WeekDay2Enabled,
                        WeekDay3Enabled,
                        WeekDay4Enabled,
                        WeekDay5Enabled,
                        WeekDay6Enabled,
                        WeekDay7Enabled,
                        TimeStart,
                        TimeEnd,
                        IssueVoucherForTotalDiscountValue,
                        ComboFidelityPoints,
                        ContactRequiredFields,
                        ContactCriteriaId,
                        Code,
                        ExternalPromotionCode,
                        CriteriaString,
                        TriggerValueStep4,
                        EffectValueStep4,
                        TriggerValueStep5,
                        EffectValueStep5,
                        TriggerValueStep6,
                        EffectValueStep6,
                        NxMMode,
                        ContactClusterId,
                        MaxSeasonStartDate,
                        FidelityPointsMultiplier,
                        MaxEffectQuantity,
                        EffectApplicationOrder,
                        ApplyOnPromoPriceList,
                        MaxApplyTimes,
                        UseRegularPrices,
                        RequireFidelityCard,
                        CreateCompanyId};
                // Assigning the array converts and checks each value against its column's type and
                // MaxLength. For example, an EffectCategory of 11 characters is rejected because
                // InitClass caps that column at 10. An error here aborts the method before the row
                // reaches the table.
                rowPromotionsRow.ItemArray = columnValuesArray;
                // Adding the row is the step that enforces the unique PromotionId and the
                // AllowDBNull rules. It also raises the changing and changed events, which reach
                // OnRowChanging and OnRowChanged below with the Add action.
                this.Rows.Add(rowPromotionsRow);
                // The returned row is the attached instance, so later edits through it change the
                // table's data directly.
                return rowPromotionsRow;
            }
            
            /// <summary>
            /// Looks up a row by its primary key and returns null when no row has that key. The
            /// lookup works only because InitClass registers PromotionId as the primary key through
            /// the unique constraint with the primary-key flag. If that flag is removed, Rows.Find
            /// throws instead of searching. For example, FindByPromotionId(7) returns the row whose
            /// PromotionId is 7, or null if there is none.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PromotionsRow FindByPromotionId(int PromotionId) {
                // The key array has one element because the primary key consists of PromotionId
                // alone. A key with more columns would need more values here and in the method's
                // parameters.
                return ((PromotionsRow)(this.Rows.Find(new object[] {
                            PromotionId})));
            }
            
            /// <summary>
            /// Copies the table's structure without its rows. The base copy builds the new instance
            /// through CreateInstance, so the cast to PromotionsDataTable holds. InitVars then
            /// points the typed column fields at the clone's own Columns collection. Without that
            /// step, typed accessors on the clone would not be tied to the clone's own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                PromotionsDataTable cln = ((PromotionsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Called by the base class whenever it needs a fresh table of the same kind, as in
            /// Clone above. This keeps copies typed as PromotionsDataTable instead of a plain
            /// DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PromotionsDataTable();
            }
            
            /// <summary>
            /// Re-binds each typed column field by looking up its ColumnName in the current Columns
            /// collection. This is needed whenever columns already exist but the fields have not
            /// been set for this instance, as with a cloned table. A name with no matching column
            /// leaves that field null, so a renamed column must be renamed here and in InitClass
            /// together.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnPromotionId = base.Columns["PromotionId"];
                this.columnName = base.Columns["Name"];
                this.columnPromotionTypeId = base.Columns["PromotionTypeId"];
                this.columnCardTypeId = base.Columns["CardTypeId"];
                this.columnNxMTotalProductQty = base.Columns["NxMTotalProductQty"];
                this.columnNxMPromoProductQty = base.Columns["NxMPromoProductQty"];
                this.columnNxMWkQty = base.Columns["NxMWkQty"];
                this.columnNxMWkDiscount = base.Columns["NxMWkDiscount"];
                this.columnComboPrice = base.Columns["ComboPrice"];
                this.columnComboDiscountValue = base.Columns["ComboDiscountValue"];
                this.columnEffectCategory = base.Columns["EffectCategory"];
                this.columnTriggerValueStep1 = base.Columns["TriggerValueStep1"];
                this.columnEffectValueStep1 = base.Columns["EffectValueStep1"];
                this.columnTriggerValueStep2 = base.Columns["TriggerValueStep2"];
                this.columnEffectValueStep2 = base.Columns["EffectValueStep2"];
                this.columnTriggerValueStep3 = base.Columns["TriggerValueStep3"];
                this.columnEffectValueStep3 = base.Columns["EffectValueStep3"];
                this.columnEffectVoucherGeneratorId = base.Columns["EffectVoucherGeneratorId"];
                this.columnEffectVoucherGeneratorCode = base.Columns["EffectVoucherGeneratorCode"];
                this.columnContainsAllProducts = base.Columns["ContainsAllProducts"];
                this.columnIsExclusive = base.Columns["IsExclusive"];
                this.columnPriorityIndex = base.Columns["PriorityIndex"];
                this.columnTriggerVoucherCode = base.Columns["TriggerVoucherCode"];
                this.columnColorName = base.Columns["ColorName"];
                this.columnTriggerQuantity = base.Columns["TriggerQuantity"];
                this.columnApplyEffectMultipleTimes = base.Columns["ApplyEffectMultipleTimes"];
                this.columnPromoMessage = base.Columns["PromoMessage"];
                this.columnFrequency = base.Columns["Frequency"];
                this.columnInputType = base.Columns["InputType"];
                this.columnTriggerVoucherGeneratorId = base.Columns["TriggerVoucherGeneratorId"];
                this.columnWeekDay1Enabled = base.Columns["WeekDay1Enabled"];
                this.columnWeekDay2Enabled = base.Columns["WeekDay2Enabled"];
                this.columnWeekDay3Enabled = base.Columns["WeekDay3Enabled"];
                this.columnWeekDay4Enabled = base.Columns["WeekDay4Enabled"];
                this.columnWeekDay5Enabled = base.Columns["WeekDay5Enabled"];
                this.columnWeekDay6Enabled = base.Columns["WeekDay6Enabled"];
                this.columnWeekDay7Enabled = base.Columns["WeekDay7Enabled"];
                this.columnTimeStart = base.Columns["TimeStart"];
                this.columnTimeEnd = base.Columns["TimeEnd"];
                this.columnIssueVoucherForTotalDiscountValue = base.Columns["IssueVoucherForTotalDiscountValue"];
                this.columnComboFidelityPoints = base.Columns["ComboFidelityPoints"];
                this.columnContactRequiredFields = base.Columns["ContactRequiredFields"];
                this.columnContactCriteriaId = base.Columns["ContactCriteriaId"];
                this.columnCode = base.Columns["Code"];
                this.columnExternalPromotionCode = base.Columns["ExternalPromotionCode"];
                this.columnCriteriaString = base.Columns["CriteriaString"];
                this.columnTriggerValueStep4 = base.Columns["TriggerValueStep4"];
                this.columnEffectValueStep4 = base.Columns["EffectValueStep4"];
                this.columnTriggerValueStep5 = base.Columns["TriggerValueStep5"];
                this.columnEffectValueStep5 = base.Columns["EffectValueStep5"];
                this.columnTriggerValueStep6 = base.Columns["TriggerValueStep6"];
                this.columnEffectValueStep6 = base.Columns["EffectValueStep6"];
                this.columnNxMMode = base.Columns["NxMMode"];
                this.columnContactClusterId = base.Columns["ContactClusterId"];
                this.columnMaxSeasonStartDate = base.Columns["MaxSeasonStartDate"];
                this.columnFidelityPointsMultiplier = base.Columns["FidelityPointsMultiplier"];
                this.columnMaxEffectQuantity = base.Columns["MaxEffectQuantity"];
                this.columnEffectApplicationOrder = base.Columns["EffectApplicationOrder"];
                this.columnApplyOnPromoPriceList = base.Columns["ApplyOnPromoPriceList"];
                this.columnMaxApplyTimes = base.Columns["MaxApplyTimes"];
                this.columnUseRegularPrices = base.Columns["UseRegularPrices"];
                this.columnRequireFidelityCard = base.Columns["RequireFidelityCard"];
                this.columnCreateCompanyId = base.Columns["CreateCompanyId"];
            }
            
            /// <summary>
            /// Builds the schema from scratch: it adds each column in turn, then adds the key
            /// constraint, then sets the null and length rules. The order in which columns are
            /// added fixes their ordinal positions, which AddPromotionsRow's value array depends
            /// on. Columns that get no AllowDBNull setting below keep the DataColumn default and
            /// accept DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Each column is created with its CLR type and no expression. The type decides
                // what values the column accepts. NxMTotalProductQty, NxMPromoProductQty and
                // ApplyEffectMultipleTimes are byte columns, so they hold only 0 to 255. The step
                // and price columns are decimal, and TimeStart and TimeEnd are TimeSpan.
                this.columnPromotionId = new global::System.Data.DataColumn("PromotionId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPromotionId);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnPromotionTypeId = new global::System.Data.DataColumn("PromotionTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPromotionTypeId);
                this.columnCardTypeId = new global::System.Data.DataColumn("CardTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCardTypeId);
                this.columnNxMTotalProductQty = new global::System.Data.DataColumn("NxMTotalProductQty", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNxMTotalProductQty);
                this.columnNxMPromoProductQty = new global::System.Data.DataColumn("NxMPromoProductQty", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNxMPromoProductQty);
                this.columnNxMWkQty = new global::System.Data.DataColumn("NxMWkQty", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNxMWkQty);
                this.columnNxMWkDiscount = new global::System.Data.DataColumn("NxMWkDiscount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNxMWkDiscount);
                this.columnComboPrice = new global::System.Data.DataColumn("ComboPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComboPrice);
                this.columnComboDiscountValue = new global::System.Data.DataColumn("ComboDiscountValue", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComboDiscountValue);
                this.columnEffectCategory = new global::System.Data.DataColumn("EffectCategory", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffectCategory);
                this.columnTriggerValueStep1 = new global::System.Data.DataColumn("TriggerValueStep1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTriggerValueStep1);
                this.columnEffectValueStep1 = new global::System.Data.DataColumn("EffectValueStep1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffectValueStep1);
                this.columnTriggerValueStep2 = new global::System.Data.DataColumn("TriggerValueStep2", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTriggerValueStep2);
                this.columnEffectValueStep2 = new global::System.Data.DataColumn("EffectValueStep2", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffectValueStep2);
                this.columnTriggerValueStep3 = new global::System.Data.DataColumn("TriggerValueStep3", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTriggerValueStep3);
                this.columnEffectValueStep3 = new global::System.Data.DataColumn("EffectValueStep3", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffectValueStep3);
                this.columnEffectVoucherGeneratorId = new global::System.Data.DataColumn("EffectVoucherGeneratorId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffectVoucherGeneratorId);
                this.columnEffectVoucherGeneratorCode = new global::System.Data.DataColumn("EffectVoucherGeneratorCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffectVoucherGeneratorCode);
                this.columnContainsAllProducts = new global::System.Data.DataColumn("ContainsAllProducts", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContainsAllProducts);
                this.columnIsExclusive = new global::System.Data.DataColumn("IsExclusive", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsExclusive);
                this.columnPriorityIndex = new global::System.Data.DataColumn("PriorityIndex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPriorityIndex);
                this.columnTriggerVoucherCode = new global::System.Data.DataColumn("TriggerVoucherCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTriggerVoucherCode);
                this.columnColorName = new global::System.Data.DataColumn("ColorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColorName);
                this.columnTriggerQuantity = new global::System.Data.DataColumn("TriggerQuantity", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTriggerQuantity);
                this.columnApplyEffectMultipleTimes = new global::System.Data.DataColumn("ApplyEffectMultipleTimes", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplyEffectMultipleTimes);
                this.columnPromoMessage = new global::System.Data.DataColumn("PromoMessage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPromoMessage);
                this.columnFrequency = new global::System.Data.DataColumn("Frequency", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFrequency);
                this.columnInputType = new global::System.Data.DataColumn("InputType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInputType);
                this.columnTriggerVoucherGeneratorId = new global::System.Data.DataColumn("TriggerVoucherGeneratorId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTriggerVoucherGeneratorId);
                this.columnWeekDay1Enabled = new global::System.Data.DataColumn("WeekDay1Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWeekDay1Enabled);
                this.columnWeekDay2Enabled = new global::System.Data.DataColumn("WeekDay2Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWeekDay2Enabled);
                this.columnWeekDay3Enabled = new global::System.Data.DataColumn("WeekDay3Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWeekDay3Enabled);
                this.columnWeekDay4Enabled = new global::System.Data.DataColumn("WeekDay4Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWeekDay4Enabled);
                this.columnWeekDay5Enabled = new global::System.Data.DataColumn("WeekDay5Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWeekDay5Enabled);
                this.columnWeekDay6Enabled = new global::System.Data.DataColumn("WeekDay6Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWeekDay6Enabled);
                this.columnWeekDay7Enabled = new global::System.Data.DataColumn("WeekDay7Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWeekDay7Enabled);
                this.columnTimeStart = new global::System.Data.DataColumn("TimeStart", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeStart);
                this.columnTimeEnd = new global::System.Data.DataColumn("TimeEnd", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeEnd);
                this.columnIssueVoucherForTotalDiscountValue = new global::System.Data.DataColumn("IssueVoucherForTotalDiscountValue", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIssueVoucherForTotalDiscountValue);
                this.columnComboFidelityPoints = new global::System.Data.DataColumn("ComboFidelityPoints", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComboFidelityPoints);
                this.columnContactRequiredFields = new global::System.Data.DataColumn("ContactRequiredFields", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContactRequiredFields);
                this.columnContactCriteriaId = new global::System.Data.DataColumn("ContactCriteriaId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContactCriteriaId);
                this.columnCode = new global::System.Data.DataColumn("Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCode);
                this.columnExternalPromotionCode = new global::System.Data.DataColumn("ExternalPromotionCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExternalPromotionCode);
                this.columnCriteriaString = new global::System.Data.DataColumn("CriteriaString", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCriteriaString);
                this.columnTriggerValueStep4 = new global::System.Data.DataColumn("TriggerValueStep4", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTriggerValueStep4);
                this.columnEffectValueStep4 = new global::System.Data.DataColumn("EffectValueStep4", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffectValueStep4);
                this.columnTriggerValueStep5 = new global::System.Data.DataColumn("TriggerValueStep5", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTriggerValueStep5);
                this.columnEffectValueStep5 = new global::System.Data.DataColumn("EffectValueStep5", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffectValueStep5);
                this.columnTriggerValueStep6 = new global::System.Data.DataColumn("TriggerValueStep6", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTriggerValueStep6);
                this.columnEffectValueStep6 = new global::System.Data.DataColumn("EffectValueStep6", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffectValueStep6);
                this.columnNxMMode = new global::System.Data.DataColumn("NxMMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNxMMode);
                this.columnContactClusterId = new global::System.Data.DataColumn("ContactClusterId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContactClusterId);
                this.columnMaxSeasonStartDate = new global::System.Data.DataColumn("MaxSeasonStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxSeasonStartDate);
                this.columnFidelityPointsMultiplier = new global::System.Data.DataColumn("FidelityPointsMultiplier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFidelityPointsMultiplier);
                this.columnMaxEffectQuantity = new global::System.Data.DataColumn("MaxEffectQuantity", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxEffectQuantity);
                this.columnEffectApplicationOrder = new global::System.Data.DataColumn("EffectApplicationOrder", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffectApplicationOrder);
                this.columnApplyOnPromoPriceList = new global::System.Data.DataColumn("ApplyOnPromoPriceList", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplyOnPromoPriceList);
                this.columnMaxApplyTimes = new global::System.Data.DataColumn("MaxApplyTimes", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxApplyTimes);
                this.columnUseRegularPrices = new global::System.Data.DataColumn("UseRegularPrices", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseRegularPrices);
                this.columnRequireFidelityCard = new global::System.Data.DataColumn("RequireFidelityCard", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequireFidelityCard);
                this.columnCreateCompanyId = new global::System.Data.DataColumn("CreateCompanyId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateCompanyId);
                // Registers a unique constraint on PromotionId with the primary-key flag set to
                // true, which also makes PromotionId the table's PrimaryKey. That is what
                // Rows.Find in FindByPromotionId relies on, and what makes duplicate ids fail when
                // a row is added.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPromotionId}, true));
                // A primary-key column may not be null or repeated. Stating AllowDBNull and Unique
                // here keeps the column's own flags in line with the constraint above.
                this.columnPromotionId.AllowDBNull = false;
                this.columnPromotionId.Unique = true;
                // Name is required and limited to 500 characters, so a row with an empty or
                // overlong Name fails before it can be added.
                this.columnName.AllowDBNull = false;
                this.columnName.MaxLength = 500;
                // The short EffectCategory limit rejects any value over 10 characters when it is
                // assigned.
                this.columnEffectCategory.MaxLength = 10;
                // Caption changes only the display text. Code must still use the ColumnName
                // EffectVoucherGeneratorId (and EffectVoucherGeneratorCode on the next lines) for
                // lookups such as the ones in InitVars.
                this.columnEffectVoucherGeneratorId.Caption = "VoucherGeneratorId";
                this.columnEffectVoucherGeneratorCode.Caption = "VoucherGeneratorCode";
                this.columnEffectVoucherGeneratorCode.MaxLength = 50;
                // IsExclusive must always hold true or false. Other bool columns such as
                // ContainsAllProducts keep the default and may be DBNull.
                this.columnIsExclusive.AllowDBNull = false;
                this.columnTriggerVoucherCode.MaxLength = 500;
                // All seven weekday flags are required, so a row must state explicitly whether
                // each day is enabled.
                this.columnWeekDay1Enabled.AllowDBNull = false;
                this.columnWeekDay2Enabled.AllowDBNull = false;
                this.columnWeekDay3Enabled.AllowDBNull = false;
                this.columnWeekDay4Enabled.AllowDBNull = false;
                this.columnWeekDay5Enabled.AllowDBNull = false;
                this.columnWeekDay6Enabled.AllowDBNull = false;
                this.columnWeekDay7Enabled.AllowDBNull = false;
                // IssueVoucherForTotalDiscountValue is required in the same way as the weekday
                // flags.
                this.columnIssueVoucherForTotalDiscountValue.AllowDBNull = false;
                // ContactRequiredFields is a string column capped at 1000 characters.
                this.columnContactRequiredFields.MaxLength = 1000;
                // Code is the only required column besides PromotionId, Name and the bool flags
                // above, and it is capped at 50 characters.
                this.columnCode.AllowDBNull = false;
                this.columnCode.MaxLength = 50;
                this.columnExternalPromotionCode.MaxLength = 50;
                // 2147483647 is int.MaxValue, so CriteriaString has in effect no length limit
                // beyond what a string can hold.
                this.columnCriteriaString.MaxLength = 2147483647;
                // NxMMode is capped at 5 characters. Longer values are rejected when they are
                // assigned.
                this.columnNxMMode.MaxLength = 5;
            }
            
            /// <summary>
            /// Returns a new row that has the table's schema but is detached. It does not appear in
            /// Rows and is not checked against the key or null rules until the caller passes it to
            /// Rows.Add. Use this instead of AddPromotionsRow when some nullable columns should
            /// stay DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PromotionsRow NewPromotionsRow() {
                return ((PromotionsRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base NewRow calls this to build each row. Returning PromotionsRow here is what
            /// makes every row in this table, and every row from NewRow, castable to PromotionsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PromotionsRow(builder);
            }
            
            /// <summary>
            /// Tells the base class the row type, so arrays of rows that it creates are typed as
            /// PromotionsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(PromotionsRow);
            }
            
            /// <summary>
            /// The base handler runs first and raises the untyped RowChanged event, then the typed
            /// PromotionsRowChanged event is raised with the same row and action. The null check
            /// skips the typed event when nothing is subscribed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PromotionsRowChanged != null)) {
                    this.PromotionsRowChanged(this, new PromotionsRowChangeEvent(((PromotionsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a row change is applied. The base handler runs first, then subscribers
            /// to PromotionsRowChanging receive the row cast to PromotionsRow along with the
            /// pending action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PromotionsRowChanging != null)) {
                    this.PromotionsRowChanging(this, new PromotionsRowChangeEvent(((PromotionsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a row has been deleted. It follows the same order as the other
            /// handlers: the base event first, then the typed one if anyone is subscribed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PromotionsRowDeleted != null)) {
                    this.PromotionsRowDeleted(this, new PromotionsRowChangeEvent(((PromotionsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a delete takes effect. The row passed on still carries its values at
            /// this point.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PromotionsRowDeleting != null)) {
                    this.PromotionsRowDeleting(this, new PromotionsRowChangeEvent(((PromotionsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove takes the row out of the collection at once instead of marking it
            /// Deleted. Because of this, a later update against a data source sees no pending
            /// delete for it. Use the row's Delete method instead when the deletion must be saved.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovePromotionsRow(PromotionsRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Builds the XML schema type that stands for this table when the dataset is described
            /// through an XmlSchemaSet. The content is a sequence of any elements from the XML
            /// Schema namespace (zero or more), followed by one or more elements in the DataSet
            /// diffgram namespace. Two fixed attributes carry the dataset namespace and the table
            /// type name. The dataset's own schema is added to the set unless a schema already
            /// there matches it byte for byte.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A new dataset is created only to read its Namespace and its serializable schema.
                // No data from any other instance is involved.
                MainPosDataSet ds = new MainPosDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                // MinOccurs 0 together with MaxOccurs decimal.MaxValue means the schema elements
                // are optional and unbounded.
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                // The diffgram element must appear at least once, with no upper bound set here.
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // FixedValue ties the namespace attribute to the dataset's namespace, so a
                // document with a different value does not validate against this type.
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "PromotionsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // The full dataset schema is the one that must be present in the set for the any
                // elements above to resolve.
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // The comparison below runs only if the set already holds schemas for this target
                // namespace. Otherwise execution goes straight to adding dsSchema.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    // s1 holds the dataset schema, written once. s2 is reused for each candidate
                    // schema already in the set.
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        // Walks every schema in the set with the same target namespace, looking
                        // for one whose written form equals dsSchema's.
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            // Truncating s2 before each write makes sure leftover bytes from a
                            // longer earlier candidate cannot affect the comparison.
                            s2.SetLength(0);
                            schema.Write(s2);
                            // Equal byte lengths are checked first, so a candidate of a different
                            // size is skipped without comparing bytes. For example, 1200 bytes
                            // against 1180 bytes moves straight on to the next schema.
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // Both streams are rewound and read in step. The loop stops at the
                                // end of s1 or at the first pair of bytes that differ.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // Reaching the end of s1 is treated as a match. The method then
                                // returns the type without adding dsSchema, which avoids
                                // registering the same schema twice under one namespace.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // No matching schema was found, or the namespace was absent, so the dataset schema
                // is added before the type is returned.
                xs.Add(dsSchema);
                return type;
            }
        }
    }
}
