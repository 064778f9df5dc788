namespace AlroVex.SI.Convert.SI3X.Datasets {
    using System;
    
    
    public partial class ModelData : global::System.Data.DataSet {

        public partial class tblDefaultsNonIntTypeSpecificDataTable : global::System.Data.TypedTableBase<tblDefaultsNonIntTypeSpecificRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnparentmodel = base.Columns["parentmodel"];
                this.columnStop_Penalty = base.Columns["Stop_Penalty"];
                this.columnPeak_Flow_Period = base.Columns["Peak_Flow_Period"];
                this.columnFlow_Scale = base.Columns["Flow_Scale"];
                this.columnHV_Opts = base.Columns["HV_Opts"];
                this.columnPFF = base.Columns["PFF"];
                this.columnApply_Flow_Scale = base.Columns["Apply_Flow_Scale"];
                this.columnDesign_Life_Years = base.Columns["Design_Life_Years"];
                this.columnDesign_Life_Rate = base.Columns["Design_Life_Rate"];
                this.columnDesign_Life_Growth_Model = base.Columns["Design_Life_Growth_Model"];
                this.columnLane_Util = base.Columns["Lane_Util"];
                this.columnLane_Type = base.Columns["Lane_Type"];
                this.columnShort_Lane_Type = base.Columns["Short_Lane_Type"];
                this.columnDelay_Weight = base.Columns["Delay_Weight"];
                this.columnStop_Weight = base.Columns["Stop_Weight"];
                this.columnQueue_Weight = base.Columns["Queue_Weight"];
                this.columnTurn_Des_to_Exit_0 = base.Columns["Turn_Des_to_Exit_0"];
                this.columnTurn_Des_to_Exit_1 = base.Columns["Turn_Des_to_Exit_1"];
                this.columnTurn_Des_to_Exit_2 = base.Columns["Turn_Des_to_Exit_2"];
                this.columnTurn_Des_to_Exit_3 = base.Columns["Turn_Des_to_Exit_3"];
                this.columnTurn_Des_to_Exit_4 = base.Columns["Turn_Des_to_Exit_4"];
                this.columnTurn_Des_to_Exit_5 = base.Columns["Turn_Des_to_Exit_5"];
                this.columnTurn_Des_to_Exit_6 = base.Columns["Turn_Des_to_Exit_6"];
                this.columnTurn_Des_to_Exit_7 = base.Columns["Turn_Des_to_Exit_7"];
                this.columnMov_ID_Dummy1 = base.Columns["Mov_ID_Dummy1"];
                this.columnMov_ID_Dummy2 = base.Columns["Mov_ID_Dummy2"];
                this.columnMov_ID_Dummy3 = base.Columns["Mov_ID_Dummy3"];
                this.columnMov_ID_Dummy4 = base.Columns["Mov_ID_Dummy4"];
                this.columnMov_ID_Dummy5 = base.Columns["Mov_ID_Dummy5"];
                this.columnStart_Approach = base.Columns["Start_Approach"];
                this.columnAv_Occupancy = base.Columns["Av_Occupancy"];
                this.columnPump_Price = base.Columns["Pump_Price"];
                this.columnFuel_Res_Cost_Factor = base.Columns["Fuel_Res_Cost_Factor"];
                this.columnRatio_Run_Fuel_Cost = base.Columns["Ratio_Run_Fuel_Cost"];
                this.columnAverage_Income = base.Columns["Average_Income"];
                this.columnTime_Value_Factor = base.Columns["Time_Value_Factor"];
                this.columnLV_Mass = base.Columns["LV_Mass"];
                this.columnHV_Mass = base.Columns["HV_Mass"];
                this.columnMax_Power_LV = base.Columns["Max_Power_LV"];
                this.columnMax_Power_HV = base.Columns["Max_Power_HV"];
                this.columnProp_HV_Diesel = base.Columns["Prop_HV_Diesel"];
                this.columnCO2_Factor_LV = base.Columns["CO2_Factor_LV"];
                this.columnCO2_Factor_HV = base.Columns["CO2_Factor_HV"];
                this.columnCO2_Factor_Dies = base.Columns["CO2_Factor_Dies"];
                this.columnHCM_Delay_Formula = base.Columns["HCM_Delay_Formula"];
                this.columnHCM_Queue_Formula = base.Columns["HCM_Queue_Formula"];
                this.columnUnit_Time_For_Volumes = base.Columns["Unit_Time_For_Volumes"];
                this.columnDelay_Weight_Ped = base.Columns["Delay_Weight_Ped"];
                this.columnStop_Weight_Ped = base.Columns["Stop_Weight_Ped"];
                this.columnQueue_Weight_Ped = base.Columns["Queue_Weight_Ped"];
                this.columngrowthrateadjustment = base.Columns["growthrateadjustment"];
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnparentmodel = new global::System.Data.DataColumn("parentmodel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnparentmodel);
                this.columnStop_Penalty = new global::System.Data.DataColumn("Stop_Penalty", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStop_Penalty);
                this.columnPeak_Flow_Period = new global::System.Data.DataColumn("Peak_Flow_Period", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPeak_Flow_Period);
                this.columnFlow_Scale = new global::System.Data.DataColumn("Flow_Scale", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFlow_Scale);
                this.columnHV_Opts = new global::System.Data.DataColumn("HV_Opts", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHV_Opts);
                this.columnPFF = new global::System.Data.DataColumn("PFF", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPFF);
                this.columnApply_Flow_Scale = new global::System.Data.DataColumn("Apply_Flow_Scale", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApply_Flow_Scale);
                this.columnDesign_Life_Years = new global::System.Data.DataColumn("Design_Life_Years", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDesign_Life_Years);
                this.columnDesign_Life_Rate = new global::System.Data.DataColumn("Design_Life_Rate", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDesign_Life_Rate);
                this.columnDesign_Life_Growth_Model = new global::System.Data.DataColumn("Design_Life_Growth_Model", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDesign_Life_Growth_Model);
                this.columnLane_Util = new global::System.Data.DataColumn("Lane_Util", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLane_Util);
                this.columnLane_Type = new global::System.Data.DataColumn("Lane_Type", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLane_Type);
                this.columnShort_Lane_Type = new global::System.Data.DataColumn("Short_Lane_Type", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShort_Lane_Type);
                this.columnDelay_Weight = new global::System.Data.DataColumn("Delay_Weight", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDelay_Weight);
                this.columnStop_Weight = new global::System.Data.DataColumn("Stop_Weight", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStop_Weight);
                this.columnQueue_Weight = new global::System.Data.DataColumn("Queue_Weight", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQueue_Weight);
                this.columnTurn_Des_to_Exit_0 = new global::System.Data.DataColumn("Turn_Des_to_Exit_0", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTurn_Des_to_Exit_0);
                this.columnTurn_Des_to_Exit_1 = new global::System.Data.DataColumn("Turn_Des_to_Exit_1", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTurn_Des_to_Exit_1);
                this.columnTurn_Des_to_Exit_2 = new global::System.Data.DataColumn("Turn_Des_to_Exit_2", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTurn_Des_to_Exit_2);
                this.columnTurn_Des_to_Exit_3 = new global::System.Data.DataColumn("Turn_Des_to_Exit_3", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTurn_Des_to_Exit_3);
                this.columnTurn_Des_to_Exit_4 = new global::System.Data.DataColumn("Turn_Des_to_Exit_4", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTurn_Des_to_Exit_4);
                this.columnTurn_Des_to_Exit_5 = new global::System.Data.DataColumn("Turn_Des_to_Exit_5", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTurn_Des_to_Exit_5);
                this.columnTurn_Des_to_Exit_6 = new global::System.Data.DataColumn("Turn_Des_to_Exit_6", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTurn_Des_to_Exit_6);
                this.columnTurn_Des_to_Exit_7 = new global::System.Data.DataColumn("Turn_Des_to_Exit_7", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTurn_Des_to_Exit_7);
                this.columnMov_ID_Dummy1 = new global::System.Data.DataColumn("Mov_ID_Dummy1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMov_ID_Dummy1);
                this.columnMov_ID_Dummy2 = new global::System.Data.DataColumn("Mov_ID_Dummy2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMov_ID_Dummy2);
                this.columnMov_ID_Dummy3 = new global::System.Data.DataColumn("Mov_ID_Dummy3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMov_ID_Dummy3);
                this.columnMov_ID_Dummy4 = new global::System.Data.DataColumn("Mov_ID_Dummy4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMov_ID_Dummy4);
                this.columnMov_ID_Dummy5 = new global::System.Data.DataColumn("Mov_ID_Dummy5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMov_ID_Dummy5);
                this.columnStart_Approach = new global::System.Data.DataColumn("Start_Approach", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStart_Approach);
                this.columnAv_Occupancy = new global::System.Data.DataColumn("Av_Occupancy", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAv_Occupancy);
                this.columnPump_Price = new global::System.Data.DataColumn("Pump_Price", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPump_Price);
                this.columnFuel_Res_Cost_Factor = new global::System.Data.DataColumn("Fuel_Res_Cost_Factor", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFuel_Res_Cost_Factor);
                this.columnRatio_Run_Fuel_Cost = new global::System.Data.DataColumn("Ratio_Run_Fuel_Cost", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRatio_Run_Fuel_Cost);
                this.columnAverage_Income = new global::System.Data.DataColumn("Average_Income", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAverage_Income);
                this.columnTime_Value_Factor = new global::System.Data.DataColumn("Time_Value_Factor", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTime_Value_Factor);
                this.columnLV_Mass = new global::System.Data.DataColumn("LV_Mass", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLV_Mass);
                this.columnHV_Mass = new global::System.Data.DataColumn("HV_Mass", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHV_Mass);
                this.columnMax_Power_LV = new global::System.Data.DataColumn("Max_Power_LV", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMax_Power_LV);
                this.columnMax_Power_HV = new global::System.Data.DataColumn("Max_Power_HV", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMax_Power_HV);
                this.columnProp_HV_Diesel = new global::System.Data.DataColumn("Prop_HV_Diesel", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProp_HV_Diesel);
                this.columnCO2_Factor_LV = new global::System.Data.DataColumn("CO2_Factor_LV", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCO2_Factor_LV);
                this.columnCO2_Factor_HV = new global::System.Data.DataColumn("CO2_Factor_HV", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCO2_Factor_HV);
                this.columnCO2_Factor_Dies = new global::System.Data.DataColumn("CO2_Factor_Dies", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCO2_Factor_Dies);
                this.columnHCM_Delay_Formula = new global::System.Data.DataColumn("HCM_Delay_Formula", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHCM_Delay_Formula);
                this.columnHCM_Queue_Formula = new global::System.Data.DataColumn("HCM_Queue_Formula", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHCM_Queue_Formula);
                this.columnUnit_Time_For_Volumes = new global::System.Data.DataColumn("Unit_Time_For_Volumes", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnit_Time_For_Volumes);
                this.columnDelay_Weight_Ped = new global::System.Data.DataColumn("Delay_Weight_Ped", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDelay_Weight_Ped);
                this.columnStop_Weight_Ped = new global::System.Data.DataColumn("Stop_Weight_Ped", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStop_Weight_Ped);
                this.columnQueue_Weight_Ped = new global::System.Data.DataColumn("Queue_Weight_Ped", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQueue_Weight_Ped);
                this.columngrowthrateadjustment = new global::System.Data.DataColumn("growthrateadjustment", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngrowthrateadjustment);
                this.columnID.AutoIncrement = true;
                this.columnID.AllowDBNull = false;
                this.columnMov_ID_Dummy1.MaxLength = 5;
                this.columnMov_ID_Dummy2.MaxLength = 5;
                this.columnMov_ID_Dummy3.MaxLength = 5;
                this.columnMov_ID_Dummy4.MaxLength = 5;
                this.columnMov_ID_Dummy5.MaxLength = 5;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsNonIntTypeSpecificRow NewtblDefaultsNonIntTypeSpecificRow() {
                return ((tblDefaultsNonIntTypeSpecificRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblDefaultsNonIntTypeSpecificRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(tblDefaultsNonIntTypeSpecificRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tblDefaultsNonIntTypeSpecificRowChanged != null)) {
                    this.tblDefaultsNonIntTypeSpecificRowChanged(this, new tblDefaultsNonIntTypeSpecificRowChangeEvent(((tblDefaultsNonIntTypeSpecificRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblDefaultsNonIntTypeSpecificRowChanging != null)) {
                    this.tblDefaultsNonIntTypeSpecificRowChanging(this, new tblDefaultsNonIntTypeSpecificRowChangeEvent(((tblDefaultsNonIntTypeSpecificRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblDefaultsNonIntTypeSpecificRowDeleted != null)) {
                    this.tblDefaultsNonIntTypeSpecificRowDeleted(this, new tblDefaultsNonIntTypeSpecificRowChangeEvent(((tblDefaultsNonIntTypeSpecificRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblDefaultsNonIntTypeSpecificRowDeleting != null)) {
                    this.tblDefaultsNonIntTypeSpecificRowDeleting(this, new tblDefaultsNonIntTypeSpecificRowChangeEvent(((tblDefaultsNonIntTypeSpecificRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovetblDefaultsNonIntTypeSpecificRow(tblDefaultsNonIntTypeSpecificRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                var ds = new ModelData();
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
                attribute2.FixedValue = "tblDefaultsNonIntTypeSpecificDataTable";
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

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.Serializable()]
        public partial class tblDefaultsOtherDataTable : global::System.Data.TypedTableBase<tblDefaultsOtherRow> {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnparentmodel;
            
            private global::System.Data.DataColumn columnPed_Walk_Time;
            
            private global::System.Data.DataColumn columnPed_Clear_Ovr;
            
            private global::System.Data.DataColumn columnMin_Clear_Time;
            
            private global::System.Data.DataColumn columnDown_SL_Min_Len;
            
            private global::System.Data.DataColumn columnDown_SL_Full_Util;
            
            private global::System.Data.DataColumn columnDown_SL_Mod_Par;
            
            private global::System.Data.DataColumn columnDown_SL_Rho_Min;
            
            private global::System.Data.DataColumn columnMin_Crit_Gap_Single;
            
            private global::System.Data.DataColumn columnMin_Crit_Gap_Multi;
            
            private global::System.Data.DataColumn columnMin_Foll_Hdwy;
            
            private global::System.Data.DataColumn columnMin_Alpha_Beta_Ratio;
            
            private global::System.Data.DataColumn columnMax_Crit_Gap_Sig_Rou;
            
            private global::System.Data.DataColumn columnMax_Crit_Gap_Sign;
            
            private global::System.Data.DataColumn columnMax_Foll_Hdwy_Sig_Rou;
            
            private global::System.Data.DataColumn columnMax_Foll_Hdwy_Sign;
            
            private global::System.Data.DataColumn columnMax_Alpha_Beta_Ratio;
            
            private global::System.Data.DataColumn columnAcc_Rate_Factor_LV;
            
            private global::System.Data.DataColumn columnAcc_Rate_Factor_HV;
            
            private global::System.Data.DataColumn columnDec_Rate_Factor_LV;
            
            private global::System.Data.DataColumn columnDec_Rate_Factor_HV;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsOtherDataTable() {
                this.TableName = "tblDefaultsOther";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblDefaultsOtherDataTable(global::System.Data.DataTable table) {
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
            protected tblDefaultsOtherDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn Ped_Walk_TimeColumn {
                get {
                    return this.columnPed_Walk_Time;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Ped_Clear_OvrColumn {
                get {
                    return this.columnPed_Clear_Ovr;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Min_Clear_TimeColumn {
                get {
                    return this.columnMin_Clear_Time;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Down_SL_Min_LenColumn {
                get {
                    return this.columnDown_SL_Min_Len;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Down_SL_Full_UtilColumn {
                get {
                    return this.columnDown_SL_Full_Util;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Down_SL_Mod_ParColumn {
                get {
                    return this.columnDown_SL_Mod_Par;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Down_SL_Rho_MinColumn {
                get {
                    return this.columnDown_SL_Rho_Min;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Min_Crit_Gap_SingleColumn {
                get {
                    return this.columnMin_Crit_Gap_Single;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Min_Crit_Gap_MultiColumn {
                get {
                    return this.columnMin_Crit_Gap_Multi;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Min_Foll_HdwyColumn {
                get {
                    return this.columnMin_Foll_Hdwy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Min_Alpha_Beta_RatioColumn {
                get {
                    return this.columnMin_Alpha_Beta_Ratio;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Max_Crit_Gap_Sig_RouColumn {
                get {
                    return this.columnMax_Crit_Gap_Sig_Rou;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Max_Crit_Gap_SignColumn {
                get {
                    return this.columnMax_Crit_Gap_Sign;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Max_Foll_Hdwy_Sig_RouColumn {
                get {
                    return this.columnMax_Foll_Hdwy_Sig_Rou;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Max_Foll_Hdwy_SignColumn {
                get {
                    return this.columnMax_Foll_Hdwy_Sign;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Max_Alpha_Beta_RatioColumn {
                get {
                    return this.columnMax_Alpha_Beta_Ratio;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Acc_Rate_Factor_LVColumn {
                get {
                    return this.columnAcc_Rate_Factor_LV;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Acc_Rate_Factor_HVColumn {
                get {
                    return this.columnAcc_Rate_Factor_HV;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Dec_Rate_Factor_LVColumn {
                get {
                    return this.columnDec_Rate_Factor_LV;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Dec_Rate_Factor_HVColumn {
                get {
                    return this.columnDec_Rate_Factor_HV;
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
            public tblDefaultsOtherRow this[int index] {
                get {
                    return ((tblDefaultsOtherRow)(this.Rows[index]));
                }
            }

            public event tblDefaultsOtherRowChangeEventHandler tblDefaultsOtherRowChanging;
            
            public event tblDefaultsOtherRowChangeEventHandler tblDefaultsOtherRowChanged;
            
            public event tblDefaultsOtherRowChangeEventHandler tblDefaultsOtherRowDeleting;
        }
    }
}
