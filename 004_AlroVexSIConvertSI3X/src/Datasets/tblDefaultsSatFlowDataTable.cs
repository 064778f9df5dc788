namespace AlroVex.SI.Convert.SI3X.Datasets {
    using System;
    using System.Data;
    using System.Xml.Schema;
    using System.Diagnostics;
    
    
    public partial class ModelData : DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class tblDefaultsSatFlowDataTable : TypedTableBase<tblDefaultsSatFlowRow> {
            
            /// <summary>
            /// These fields cache the table's columns for the typed accessors. They are re-bound by
            /// name in InitVars after deserialization and cloning.
            /// </summary>
            private DataColumn columnID;
            
            private DataColumn columnparentmodel;
            
            private DataColumn columnBasic_Satf_1;
            
            private DataColumn columnBasic_Satf_2;
            
            private DataColumn columnBasic_Satf_3;
            
            private DataColumn columnBasic_Satf_4;
            
            private DataColumn columnBasic_Satf_5;
            
            private DataColumn columnTC_Equiv_L;
            
            private DataColumn columnTC_Equiv_R;
            
            private DataColumn columnExc_Hdwy_Restr;
            
            private DataColumn columnExc_Hdwy_Hvy_T;
            
            private DataColumn columnExc_Hdwy_Hvy_LNor;
            
            private DataColumn columnExc_Hdwy_Hvy_LRes;
            
            private DataColumn columnExc_Hdwy_Hvy_RNor;
            
            private DataColumn columnExc_Hdwy_Hvy_RRes;
            
            private DataColumn columnExc_Hdwy_Hvy_Max;
            
            private DataColumn columnLan_Wid_Par_a_Thru;
            
            private DataColumn columnLan_Wid_Par_b_Thru;
            
            private DataColumn columnLan_Wid_Par_c_Thru;
            
            private DataColumn columnLan_Wid_Par_d_Thru;
            
            private DataColumn columnLan_Wid_Par_e_Thru;
            
            private DataColumn columnLan_Wid_Par_f_Thru;
            
            private DataColumn columnGrad_Par_a_Thru;
            
            private DataColumn columnGrad_Par_b_Thru;
            
            private DataColumn columnGrad_Par_a_Turn;
            
            private DataColumn columnGrad_Par_b_Turn;
            
            private DataColumn columnTurn_Radius_Par_a;
            
            private DataColumn columnTurn_Radius_Par_b;
            
            private DataColumn columnTurn_Radius_Par_c;
            
            private DataColumn columnParking_Fac_Par_a;
            
            private DataColumn columnParking_Fac_Par_b;
            
            private DataColumn columnBus_Fac_Par_a;
            
            private DataColumn columnBus_Fac_Par_b;
            
            private DataColumn columnPed_Fac_Par_a;
            
            private DataColumn columnPed_Fac_Par_b;
            /// <summary>
            /// The table name is set before the column setup, and that setup is bracketed by
            /// BeginInit and EndInit.
            /// </summary>
            [DebuggerNonUserCode()]
            public tblDefaultsSatFlowDataTable() {
                this.TableName = "tblDefaultsSatFlow";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [DebuggerNonUserCode()]
            internal tblDefaultsSatFlowDataTable(DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only when they differ from the
                // DataSet's. Otherwise they are left unset, so the table keeps following its
                // DataSet.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by culture name rather than by reference.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Only table-level settings are copied here. Columns and rows of the source are
                // not taken over.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [DebuggerNonUserCode()]
            protected tblDefaultsSatFlowDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Each column accessor returns a field set by InitVars. The field is null when the
            /// table had no column of that name, because the name lookup returns null instead of
            /// throwing.
            /// </summary>
            [DebuggerNonUserCode()]
            public DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn parentmodelColumn {
                get {
                    return this.columnparentmodel;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Basic_Satf_1Column {
                get {
                    return this.columnBasic_Satf_1;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Basic_Satf_2Column {
                get {
                    return this.columnBasic_Satf_2;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Basic_Satf_3Column {
                get {
                    return this.columnBasic_Satf_3;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Basic_Satf_4Column {
                get {
                    return this.columnBasic_Satf_4;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Basic_Satf_5Column {
                get {
                    return this.columnBasic_Satf_5;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn TC_Equiv_LColumn {
                get {
                    return this.columnTC_Equiv_L;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn TC_Equiv_RColumn {
                get {
                    return this.columnTC_Equiv_R;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Exc_Hdwy_RestrColumn {
                get {
                    return this.columnExc_Hdwy_Restr;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Exc_Hdwy_Hvy_TColumn {
                get {
                    return this.columnExc_Hdwy_Hvy_T;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Exc_Hdwy_Hvy_LNorColumn {
                get {
                    return this.columnExc_Hdwy_Hvy_LNor;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Exc_Hdwy_Hvy_LResColumn {
                get {
                    return this.columnExc_Hdwy_Hvy_LRes;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Exc_Hdwy_Hvy_RNorColumn {
                get {
                    return this.columnExc_Hdwy_Hvy_RNor;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Exc_Hdwy_Hvy_RResColumn {
                get {
                    return this.columnExc_Hdwy_Hvy_RRes;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Exc_Hdwy_Hvy_MaxColumn {
                get {
                    return this.columnExc_Hdwy_Hvy_Max;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Lan_Wid_Par_a_ThruColumn {
                get {
                    return this.columnLan_Wid_Par_a_Thru;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Lan_Wid_Par_b_ThruColumn {
                get {
                    return this.columnLan_Wid_Par_b_Thru;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Lan_Wid_Par_c_ThruColumn {
                get {
                    return this.columnLan_Wid_Par_c_Thru;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Lan_Wid_Par_d_ThruColumn {
                get {
                    return this.columnLan_Wid_Par_d_Thru;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Lan_Wid_Par_e_ThruColumn {
                get {
                    return this.columnLan_Wid_Par_e_Thru;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Lan_Wid_Par_f_ThruColumn {
                get {
                    return this.columnLan_Wid_Par_f_Thru;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Grad_Par_a_ThruColumn {
                get {
                    return this.columnGrad_Par_a_Thru;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Grad_Par_b_ThruColumn {
                get {
                    return this.columnGrad_Par_b_Thru;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Grad_Par_a_TurnColumn {
                get {
                    return this.columnGrad_Par_a_Turn;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Grad_Par_b_TurnColumn {
                get {
                    return this.columnGrad_Par_b_Turn;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Turn_Radius_Par_aColumn {
                get {
                    return this.columnTurn_Radius_Par_a;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Turn_Radius_Par_bColumn {
                get {
                    return this.columnTurn_Radius_Par_b;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Turn_Radius_Par_cColumn {
                get {
                    return this.columnTurn_Radius_Par_c;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Parking_Fac_Par_aColumn {
                get {
                    return this.columnParking_Fac_Par_a;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Parking_Fac_Par_bColumn {
                get {
                    return this.columnParking_Fac_Par_b;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Bus_Fac_Par_aColumn {
                get {
                    return this.columnBus_Fac_Par_a;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Bus_Fac_Par_bColumn {
                get {
                    return this.columnBus_Fac_Par_b;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Ped_Fac_Par_aColumn {
                get {
                    return this.columnPed_Fac_Par_a;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Ped_Fac_Par_bColumn {
                get {
                    return this.columnPed_Fac_Par_b;
                }
            }
            
            [DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Index must be in the range 0 to Count - 1, otherwise the row collection throws
            /// IndexOutOfRangeException.
            /// </summary>
            [DebuggerNonUserCode()]
            public tblDefaultsSatFlowRow this[int index] {
                get {
                    return ((tblDefaultsSatFlowRow)(this.Rows[index]));
                }
            }
            
            public event tblDefaultsSatFlowRowChangeEventHandler tblDefaultsSatFlowRowChanging;
            
            public event tblDefaultsSatFlowRowChangeEventHandler tblDefaultsSatFlowRowChanged;
            
            public event tblDefaultsSatFlowRowChangeEventHandler tblDefaultsSatFlowRowDeleting;
            
            public event tblDefaultsSatFlowRowChangeEventHandler tblDefaultsSatFlowRowDeleted;
            
            [DebuggerNonUserCode()]
            public void AddtblDefaultsSatFlowRow(tblDefaultsSatFlowRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates a row, fills it and adds it in one call. The five Basic_Satf values are ints
            /// and all other values are floats. A null parent leaves parentmodel empty.
            /// </summary>
            [DebuggerNonUserCode()]
            public tblDefaultsSatFlowRow AddtblDefaultsSatFlowRow(tblModelRow parenttblModelRowBytblModel_tblDefaultsSatFlow, int Basic_Satf_1, int Basic_Satf_2, int Basic_Satf_3, int Basic_Satf_4, int Basic_Satf_5, float TC_Equiv_L, float TC_Equiv_R, float Exc_Hdwy_Restr, float Exc_Hdwy_Hvy_T, float Exc_Hdwy_Hvy_LNor, float Exc_Hdwy_Hvy_LRes, float Exc_Hdwy_Hvy_RNor, float Exc_Hdwy_Hvy_RRes, float Exc_Hdwy_Hvy_Max, float Lan_Wid_Par_a_Thru, float Lan_Wid_Par_b_Thru, float Lan_Wid_Par_c_Thru, float Lan_Wid_Par_d_Thru, float Lan_Wid_Par_e_Thru, float Lan_Wid_Par_f_Thru, float Grad_Par_a_Thru, float Grad_Par_b_Thru, float Grad_Par_a_Turn, float Grad_Par_b_Turn, float Turn_Radius_Par_a, float Turn_Radius_Par_b, float Turn_Radius_Par_c, float Parking_Fac_Par_a, float Parking_Fac_Par_b, float Bus_Fac_Par_a, float Bus_Fac_Par_b, float Ped_Fac_Par_a, float Ped_Fac_Par_b) {
                tblDefaultsSatFlowRow rowtblDefaultsSatFlowRow = ((tblDefaultsSatFlowRow)(this.NewRow()));
                // Values are assigned by position through ItemArray, so their order must match the
                // table's column order: ID, parentmodel, then the parameters in the order listed.
                // Adding, removing or reordering a column means changing this array in step.
                object[] columnValuesArray = new object[] {
                        null,
                        null,
                        Basic_Satf_1,
                        Basic_Satf_2,
                        Basic_Satf_3,
                        Basic_Satf_4,
                        Basic_Satf_5,
                        TC_Equiv_L,
                        TC_Equiv_R,
                        Exc_Hdwy_Restr,
                        Exc_Hdwy_Hvy_T,
                        Exc_Hdwy_Hvy_LNor,
                        Exc_Hdwy_Hvy_LRes,
                        Exc_Hdwy_Hvy_RNor,
                        Exc_Hdwy_Hvy_RRes,
                        Exc_Hdwy_Hvy_Max,
                        Lan_Wid_Par_a_Thru,
                        Lan_Wid_Par_b_Thru,
                        Lan_Wid_Par_c_Thru,
                        Lan_Wid_Par_d_Thru,
                        Lan_Wid_Par_e_Thru,
                        Lan_Wid_Par_f_Thru,
                        Grad_Par_a_Thru,
                        Grad_Par_b_Thru,
                        Grad_Par_a_Turn,
                        Grad_Par_b_Turn,
                        Turn_Radius_Par_a,
                        Turn_Radius_Par_b,
                        Turn_Radius_Par_c,
                        Parking_Fac_Par_a,
                        Parking_Fac_Par_b,
                        Bus_Fac_Par_a,
                        Bus_Fac_Par_b,
                        Ped_Fac_Par_a,
                        Ped_Fac_Par_b};
                // parentmodel takes the value in the first column of the parent tblModelRow.
                if ((parenttblModelRowBytblModel_tblDefaultsSatFlow != null)) {
                    columnValuesArray[1] = parenttblModelRowBytblModel_tblDefaultsSatFlow[0];
                }
                // All values are set on the detached row before it is added, so the table sees the
                // complete row in a single add.
                rowtblDefaultsSatFlowRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowtblDefaultsSatFlowRow);
                return rowtblDefaultsSatFlowRow;
            }
            
            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                // The base clone builds the copy through CreateInstance.
                tblDefaultsSatFlowDataTable cln = ((tblDefaultsSatFlowDataTable)(base.Clone()));
                // Re-bind the cached column fields by name, so the typed accessors of the clone
                // return the clone's own columns.
                cln.InitVars();
                return cln;
            }
            
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                // Returns a fresh table with its columns built by the public constructor. The base
                // Clone and copy logic rely on this to produce the typed class.
                return new tblDefaultsSatFlowDataTable();
            }
            
            [DebuggerNonUserCode()]
            internal void InitVars() {
                // Lookups are by column name, so renaming a column in the schema without changing
                // it here leaves the matching field null.
                this.columnID = base.Columns["ID"];
                this.columnparentmodel = base.Columns["parentmodel"];
                this.columnBasic_Satf_1 = base.Columns["Basic_Satf_1"];
                this.columnBasic_Satf_2 = base.Columns["Basic_Satf_2"];
                this.columnBasic_Satf_3 = base.Columns["Basic_Satf_3"];
                this.columnBasic_Satf_4 = base.Columns["Basic_Satf_4"];
                this.columnBasic_Satf_5 = base.Columns["Basic_Satf_5"];
                this.columnTC_Equiv_L = base.Columns["TC_Equiv_L"];
                this.columnTC_Equiv_R = base.Columns["TC_Equiv_R"];
                this.columnExc_Hdwy_Restr = base.Columns["Exc_Hdwy_Restr"];
                this.columnExc_Hdwy_Hvy_T = base.Columns["Exc_Hdwy_Hvy_T"];
                this.columnExc_Hdwy_Hvy_LNor = base.Columns["Exc_Hdwy_Hvy_LNor"];
                this.columnExc_Hdwy_Hvy_LRes = base.Columns["Exc_Hdwy_Hvy_LRes"];
                this.columnExc_Hdwy_Hvy_RNor = base.Columns["Exc_Hdwy_Hvy_RNor"];
                this.columnExc_Hdwy_Hvy_RRes = base.Columns["Exc_Hdwy_Hvy_RRes"];
                this.columnExc_Hdwy_Hvy_Max = base.Columns["Exc_Hdwy_Hvy_Max"];
                this.columnLan_Wid_Par_a_Thru = base.Columns["Lan_Wid_Par_a_Thru"];
                this.columnLan_Wid_Par_b_Thru = base.Columns["Lan_Wid_Par_b_Thru"];
                this.columnLan_Wid_Par_c_Thru = base.Columns["Lan_Wid_Par_c_Thru"];
                this.columnLan_Wid_Par_d_Thru = base.Columns["Lan_Wid_Par_d_Thru"];
                this.columnLan_Wid_Par_e_Thru = base.Columns["Lan_Wid_Par_e_Thru"];
                this.columnLan_Wid_Par_f_Thru = base.Columns["Lan_Wid_Par_f_Thru"];
                this.columnGrad_Par_a_Thru = base.Columns["Grad_Par_a_Thru"];
                this.columnGrad_Par_b_Thru = base.Columns["Grad_Par_b_Thru"];
                this.columnGrad_Par_a_Turn = base.Columns["Grad_Par_a_Turn"];
                this.columnGrad_Par_b_Turn = base.Columns["Grad_Par_b_Turn"];
                this.columnTurn_Radius_Par_a = base.Columns["Turn_Radius_Par_a"];
                this.columnTurn_Radius_Par_b = base.Columns["Turn_Radius_Par_b"];
                this.columnTurn_Radius_Par_c = base.Columns["Turn_Radius_Par_c"];
                this.columnParking_Fac_Par_a = base.Columns["Parking_Fac_Par_a"];
                this.columnParking_Fac_Par_b = base.Columns["Parking_Fac_Par_b"];
                this.columnBus_Fac_Par_a = base.Columns["Bus_Fac_Par_a"];
                this.columnBus_Fac_Par_b = base.Columns["Bus_Fac_Par_b"];
                this.columnPed_Fac_Par_a = base.Columns["Ped_Fac_Par_a"];
                this.columnPed_Fac_Par_b = base.Columns["Ped_Fac_Par_b"];
            }
        }
    }
}
