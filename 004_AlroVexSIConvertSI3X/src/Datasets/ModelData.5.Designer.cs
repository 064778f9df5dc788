#pragma warning disable 1591

namespace AlroVex.SI.Convert.SI3X.Datasets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ModelData : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblDefaultsIntersectionTypeSpecificDataTable : global::System.Data.TypedTableBase<tblDefaultsIntersectionTypeSpecificRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsIntersectionTypeSpecificRow NewtblDefaultsIntersectionTypeSpecificRow() {
                return ((tblDefaultsIntersectionTypeSpecificRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblDefaultsIntersectionTypeSpecificRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(tblDefaultsIntersectionTypeSpecificRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tblDefaultsIntersectionTypeSpecificRowChangedEvent != null)) {
                    this.tblDefaultsIntersectionTypeSpecificRowChangedEvent(this, new tblDefaultsIntersectionTypeSpecificRowChangeEvent(((tblDefaultsIntersectionTypeSpecificRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblDefaultsIntersectionTypeSpecificRowChangingEvent != null)) {
                    this.tblDefaultsIntersectionTypeSpecificRowChangingEvent(this, new tblDefaultsIntersectionTypeSpecificRowChangeEvent(((tblDefaultsIntersectionTypeSpecificRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblDefaultsIntersectionTypeSpecificRowDeletedEvent != null)) {
                    this.tblDefaultsIntersectionTypeSpecificRowDeletedEvent(this, new tblDefaultsIntersectionTypeSpecificRowChangeEvent(((tblDefaultsIntersectionTypeSpecificRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblDefaultsIntersectionTypeSpecificRowDeletingEvent != null)) {
                    this.tblDefaultsIntersectionTypeSpecificRowDeletingEvent(this, new tblDefaultsIntersectionTypeSpecificRowChangeEvent(((tblDefaultsIntersectionTypeSpecificRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovetblDefaultsIntersectionTypeSpecificRow(tblDefaultsIntersectionTypeSpecificRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ModelData ds = new ModelData();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "tblDefaultsIntersectionTypeSpecificDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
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
                xs.Add(dsSchema);
                return type;
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class tblDefaultsNonIntTypeSpecificDataTable : global::System.Data.TypedTableBase<tblDefaultsNonIntTypeSpecificRow> {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnparentmodel;
            
            private global::System.Data.DataColumn columnStop_Penalty;
            
            private global::System.Data.DataColumn columnPeak_Flow_Period;
            
            private global::System.Data.DataColumn columnFlow_Scale;
            
            private global::System.Data.DataColumn columnHV_Opts;
            
            private global::System.Data.DataColumn columnPFF;
            
            private global::System.Data.DataColumn columnApply_Flow_Scale;
            
            private global::System.Data.DataColumn columnDesign_Life_Years;
            
            private global::System.Data.DataColumn columnDesign_Life_Rate;
            
            private global::System.Data.DataColumn columnDesign_Life_Growth_Model;
            
            private global::System.Data.DataColumn columnLane_Util;
            
            private global::System.Data.DataColumn columnLane_Type;
            
            private global::System.Data.DataColumn columnShort_Lane_Type;
            
            private global::System.Data.DataColumn columnDelay_Weight;
            
            private global::System.Data.DataColumn columnStop_Weight;
            
            private global::System.Data.DataColumn columnQueue_Weight;
            
            private global::System.Data.DataColumn columnTurn_Des_to_Exit_0;
            
            private global::System.Data.DataColumn columnTurn_Des_to_Exit_1;
            
            private global::System.Data.DataColumn columnTurn_Des_to_Exit_2;
            
            private global::System.Data.DataColumn columnTurn_Des_to_Exit_3;
            
            private global::System.Data.DataColumn columnTurn_Des_to_Exit_4;
            
            private global::System.Data.DataColumn columnTurn_Des_to_Exit_5;
            
            private global::System.Data.DataColumn columnTurn_Des_to_Exit_6;
            
            private global::System.Data.DataColumn columnTurn_Des_to_Exit_7;
            
            private global::System.Data.DataColumn columnMov_ID_Dummy1;
            
            private global::System.Data.DataColumn columnMov_ID_Dummy2;
            
            private global::System.Data.DataColumn columnMov_ID_Dummy3;
            
            private global::System.Data.DataColumn columnMov_ID_Dummy4;
            
            private global::System.Data.DataColumn columnMov_ID_Dummy5;
            
            private global::System.Data.DataColumn columnStart_Approach;

            private global::System.Data.DataColumn columnAv_Occupancy;

            private global::System.Data.DataColumn columnPump_Price;
            private global::System.Data.DataColumn columnFuel_Res_Cost_Factor;
            private global::System.Data.DataColumn columnRatio_Run_Fuel_Cost;
            private global::System.Data.DataColumn columnAverage_Income;
            private global::System.Data.DataColumn columnTime_Value_Factor;

            private global::System.Data.DataColumn columnLV_Mass;

            private global::System.Data.DataColumn columnHV_Mass;

            private global::System.Data.DataColumn columnMax_Power_LV;

            private global::System.Data.DataColumn columnMax_Power_HV;

            private global::System.Data.DataColumn columnProp_HV_Diesel;

            private global::System.Data.DataColumn columnCO2_Factor_LV;

            private global::System.Data.DataColumn columnCO2_Factor_HV;

            private global::System.Data.DataColumn columnCO2_Factor_Dies;

            private global::System.Data.DataColumn columnHCM_Delay_Formula;

            private global::System.Data.DataColumn columnHCM_Queue_Formula;
            
            private global::System.Data.DataColumn columnUnit_Time_For_Volumes;

            private global::System.Data.DataColumn columnDelay_Weight_Ped;

            private global::System.Data.DataColumn columnStop_Weight_Ped;

            private global::System.Data.DataColumn columnQueue_Weight_Ped;

            private global::System.Data.DataColumn columngrowthrateadjustment;

            private tblDefaultsNonIntTypeSpecificRowChangeEventHandler tblDefaultsNonIntTypeSpecificRowChangingEvent;
            
            private tblDefaultsNonIntTypeSpecificRowChangeEventHandler tblDefaultsNonIntTypeSpecificRowChangedEvent;
            
            private tblDefaultsNonIntTypeSpecificRowChangeEventHandler tblDefaultsNonIntTypeSpecificRowDeletingEvent;
            
            private tblDefaultsNonIntTypeSpecificRowChangeEventHandler tblDefaultsNonIntTypeSpecificRowDeletedEvent;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsNonIntTypeSpecificDataTable() {
                this.TableName = "tblDefaultsNonIntTypeSpecific";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblDefaultsNonIntTypeSpecificDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected tblDefaultsNonIntTypeSpecificDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                        this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn parentmodelColumn {
                get {
                    return this.columnparentmodel;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Stop_PenaltyColumn {
                get {
                    return this.columnStop_Penalty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Peak_Flow_PeriodColumn {
                get {
                    return this.columnPeak_Flow_Period;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Flow_ScaleColumn {
                get {
                    return this.columnFlow_Scale;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HV_OptsColumn {
                get {
                    return this.columnHV_Opts;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PFFColumn {
                get {
                    return this.columnPFF;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Apply_Flow_ScaleColumn {
                get {
                    return this.columnApply_Flow_Scale;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Design_Life_YearsColumn {
                get {
                    return this.columnDesign_Life_Years;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Design_Life_RateColumn {
                get {
                    return this.columnDesign_Life_Rate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Design_Life_Growth_ModelColumn {
                get {
                    return this.columnDesign_Life_Growth_Model;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lane_UtilColumn {
                get {
                    return this.columnLane_Util;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lane_TypeColumn {
                get {
                    return this.columnLane_Type;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Short_Lane_TypeColumn {
                get {
                    return this.columnShort_Lane_Type;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Delay_WeightColumn {
                get {
                    return this.columnDelay_Weight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Stop_WeightColumn {
                get {
                    return this.columnStop_Weight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Queue_WeightColumn {
                get {
                    return this.columnQueue_Weight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Turn_Des_to_Exit_0Column {
                get {
                    return this.columnTurn_Des_to_Exit_0;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Turn_Des_to_Exit_1Column {
                get {
                    return this.columnTurn_Des_to_Exit_1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Turn_Des_to_Exit_2Column {
                get {
                    return this.columnTurn_Des_to_Exit_2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Turn_Des_to_Exit_3Column {
                get {
                    return this.columnTurn_Des_to_Exit_3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Turn_Des_to_Exit_4Column {
                get {
                    return this.columnTurn_Des_to_Exit_4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Turn_Des_to_Exit_5Column {
                get {
                    return this.columnTurn_Des_to_Exit_5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Turn_Des_to_Exit_6Column {
                get {
                    return this.columnTurn_Des_to_Exit_6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Turn_Des_to_Exit_7Column {
                get {
                    return this.columnTurn_Des_to_Exit_7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mov_ID_Dummy1Column {
                get {
                    return this.columnMov_ID_Dummy1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mov_ID_Dummy2Column {
                get {
                    return this.columnMov_ID_Dummy2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mov_ID_Dummy3Column {
                get {
                    return this.columnMov_ID_Dummy3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mov_ID_Dummy4Column {
                get {
                    return this.columnMov_ID_Dummy4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mov_ID_Dummy5Column {
                get {
                    return this.columnMov_ID_Dummy5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Start_ApproachColumn {
                get {
                    return this.columnStart_Approach;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Av_OccupancyColumn {
                get {
                    return this.columnAv_Occupancy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Pump_PriceColumn {
                get {
                    return this.columnPump_Price;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Fuel_Res_Cost_FactorColumn {
                get {
                    return this.columnFuel_Res_Cost_Factor;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Ratio_Run_Fuel_CostColumn {
                get {
                    return this.columnRatio_Run_Fuel_Cost;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Average_IncomeColumn {
                get {
                    return this.columnAverage_Income;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Time_Value_FactorColumn {
                get {
                    return this.columnTime_Value_Factor;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LV_MassColumn {
                get {
                    return this.columnLV_Mass;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HV_MassColumn {
                get {
                    return this.columnHV_Mass;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Max_Power_LVColumn {
                get {
                    return this.columnMax_Power_LV;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Max_Power_HVColumn {
                get {
                    return this.columnMax_Power_HV;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Prop_HV_DieselColumn {
                get {
                    return this.columnProp_HV_Diesel;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CO2_Factor_LVColumn {
                get {
                    return this.columnCO2_Factor_LV;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CO2_Factor_HVColumn {
                get {
                    return this.columnCO2_Factor_HV;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CO2_Factor_DiesColumn {
                get {
                    return this.columnCO2_Factor_Dies;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HCM_Delay_FormulaColumn {
                get {
                    return this.columnHCM_Delay_Formula;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HCM_Queue_FormulaColumn {
                get {
                    return this.columnHCM_Queue_Formula;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Unit_Time_For_VolumesColumn {
                get {
                    return this.columnUnit_Time_For_Volumes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Delay_Weight_PedColumn {
                get {
                    return this.columnDelay_Weight_Ped;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Stop_Weight_PedColumn {
                get {
                    return this.columnStop_Weight_Ped;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Queue_Weight_PedColumn {
                get {
                    return this.columnQueue_Weight_Ped;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn growthrateadjustmentColumn {
                get {
                    return this.columngrowthrateadjustment;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsNonIntTypeSpecificRow this[int index] {
                get {
                    return ((tblDefaultsNonIntTypeSpecificRow)(this.Rows[index]));
                }
            }
            
            public event tblDefaultsNonIntTypeSpecificRowChangeEventHandler tblDefaultsNonIntTypeSpecificRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.tblDefaultsNonIntTypeSpecificRowChangingEvent += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.tblDefaultsNonIntTypeSpecificRowChangingEvent -= value;
                }
            }

            public event tblDefaultsNonIntTypeSpecificRowChangeEventHandler tblDefaultsNonIntTypeSpecificRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.tblDefaultsNonIntTypeSpecificRowChangedEvent += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.tblDefaultsNonIntTypeSpecificRowChangedEvent -= value;
                }
            }

            public event tblDefaultsNonIntTypeSpecificRowChangeEventHandler tblDefaultsNonIntTypeSpecificRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.tblDefaultsNonIntTypeSpecificRowDeletingEvent += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.tblDefaultsNonIntTypeSpecificRowDeletingEvent -= value;
                }
            }

            public event tblDefaultsNonIntTypeSpecificRowChangeEventHandler tblDefaultsNonIntTypeSpecificRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.tblDefaultsNonIntTypeSpecificRowDeletedEvent += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.tblDefaultsNonIntTypeSpecificRowDeletedEvent -= value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddtblDefaultsNonIntTypeSpecificRow(tblDefaultsNonIntTypeSpecificRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsNonIntTypeSpecificRow AddtblDefaultsNonIntTypeSpecificRow(tblModelRow parenttblModelRowBytblModel_tblDefaultsNonIntTypeSpecific, int Stop_Penalty, int Peak_Flow_Period, int Flow_Scale, short HV_Opts, float PFF, bool Apply_Flow_Scale, int Design_Life_Years, float Design_Life_Rate, short Design_Life_Growth_Model, int Lane_Util, short Lane_Type, short Short_Lane_Type, float Delay_Weight, float Stop_Weight, float Queue_Weight, short Turn_Des_to_Exit_0, short Turn_Des_to_Exit_1, short Turn_Des_to_Exit_2, short Turn_Des_to_Exit_3, short Turn_Des_to_Exit_4, short Turn_Des_to_Exit_5, short Turn_Des_to_Exit_6, short Turn_Des_to_Exit_7, string Mov_ID_Dummy1, string Mov_ID_Dummy2, string Mov_ID_Dummy3, string Mov_ID_Dummy4, string Mov_ID_Dummy5, int Start_Approach, float Av_Occupancy, float Pump_Price, float Fuel_Res_Cost_Factor, float Ratio_Run_Fuel_Cost, float Average_Income, float Time_Value_Factor, float LV_Mass, float HV_Mass, float Max_Power_LV, float Max_Power_HV, float Prop_HV_Diesel, float CO2_Factor_LV, float CO2_Factor_HV, float CO2_Factor_Dies, bool HCM_Delay_Formula, bool HCM_Queue_Formula, int Unit_Time_For_Volumes, float Delay_Weight_Ped, float Stop_Weight_Ped, float Queue_Weight_Ped, float growthrateadjustment) {
                tblDefaultsNonIntTypeSpecificRow rowtblDefaultsNonIntTypeSpecificRow = ((tblDefaultsNonIntTypeSpecificRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        null,
                        Stop_Penalty,
                        Peak_Flow_Period,
                        Flow_Scale,
                        HV_Opts,
                        PFF,
                        Apply_Flow_Scale,
                        Design_Life_Years,
                        Design_Life_Rate,
                        Design_Life_Growth_Model,
                        Lane_Util,
                        Lane_Type,
                        Short_Lane_Type,
                        Delay_Weight,
                        Stop_Weight,
                        Queue_Weight,
                        Turn_Des_to_Exit_0,
                        Turn_Des_to_Exit_1,
                        Turn_Des_to_Exit_2,
                        Turn_Des_to_Exit_3,
                        Turn_Des_to_Exit_4,
                        Turn_Des_to_Exit_5,
                        Turn_Des_to_Exit_6,
                        Turn_Des_to_Exit_7,
                        Mov_ID_Dummy1,
                        Mov_ID_Dummy2,
                        Mov_ID_Dummy3,
                        Mov_ID_Dummy4,
                        Mov_ID_Dummy5,
                        Start_Approach,
                        Av_Occupancy,
                        Pump_Price,
                        Fuel_Res_Cost_Factor,
                        Ratio_Run_Fuel_Cost,
                        Average_Income,
                        Time_Value_Factor,
                        LV_Mass,
                        HV_Mass,
                        Max_Power_LV,
                        Max_Power_HV,
                        Prop_HV_Diesel,
                        CO2_Factor_LV,
                        CO2_Factor_HV,
                        CO2_Factor_Dies,
                        HCM_Delay_Formula,
                        HCM_Queue_Formula,
                        Unit_Time_For_Volumes,
                        Delay_Weight_Ped,
                        Stop_Weight_Ped,
                        Queue_Weight_Ped,
                        growthrateadjustment};
                if ((parenttblModelRowBytblModel_tblDefaultsNonIntTypeSpecific != null)) {
                    columnValuesArray[1] = parenttblModelRowBytblModel_tblDefaultsNonIntTypeSpecific[0];
                }
                rowtblDefaultsNonIntTypeSpecificRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowtblDefaultsNonIntTypeSpecificRow);
                return rowtblDefaultsNonIntTypeSpecificRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                tblDefaultsNonIntTypeSpecificDataTable cln = ((tblDefaultsNonIntTypeSpecificDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new tblDefaultsNonIntTypeSpecificDataTable();
            }
        }
    }
}

#pragma warning restore 1591
