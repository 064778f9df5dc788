namespace AlroVex.SI.Convert.SI3X.Datasets {
    using System;
    
    
    public partial class ModelData : global::System.Data.DataSet {
        public partial class tblDefaultsIntersectionTypeSpecificRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Lets callers test for DBNull before touching a typed getter, which would throw on a
            /// null cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAlt_Model_Cap_Zero_Flow_UserNull() {
                // IsNull compares against the row's current version of the column value.
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Alt_Model_Cap_Zero_Flow_UserColumn);
            }
            
            /// <summary>
            /// Storing Convert.DBNull is the only way to clear this column. Typed setters for value
            /// types cannot carry null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAlt_Model_Cap_Zero_Flow_UserNull() {
                // After this call, IsAlt_Model_Cap_Zero_Flow_UserNull returns true until a value
                // is assigned again.
                this[this.tabletblDefaultsIntersectionTypeSpecific.Alt_Model_Cap_Zero_Flow_UserColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Check this before reading Rou_FHWA_Grade_Separated, so that a StrongTypingException
            /// is avoided on rows where the column was never set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRou_FHWA_Grade_SeparatedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Grade_SeparatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRou_FHWA_Grade_SeparatedNull() {
                // Marks the column as DBNull rather than a default value. Readers must call
                // IsRou_FHWA_Grade_SeparatedNull to tell the two apart.
                this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Grade_SeparatedColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class tblDefaultsNonIntTypeSpecificRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Set only in the constructor, and holds the same table instance as this.Table for the
            /// row's whole life.
            /// </summary>
            private tblDefaultsNonIntTypeSpecificDataTable tabletblDefaultsNonIntTypeSpecific;

            /// <summary>
            /// Internal constructor: rows are created by the typed table through a DataRowBuilder,
            /// not by callers directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblDefaultsNonIntTypeSpecificRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Caches the owning table once, so every accessor can reach its column objects
                // without looking them up by name. This relies on the row having been built by a
                // tblDefaultsNonIntTypeSpecificDataTable. A row attached to any other table type
                // would fail this cast at construction time.
                this.tabletblDefaultsNonIntTypeSpecific = ((tblDefaultsNonIntTypeSpecificDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    // No try/catch here, so a DBNull ID escapes as a plain InvalidCastException
                    // rather than a StrongTypingException. Callers that catch
                    // StrongTypingException for the other columns will not catch this one.
                    return ((int)(this[this.tabletblDefaultsNonIntTypeSpecific.IDColumn]));
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int parentmodel {
                get {
                    try {
                        // Unboxing needs the stored object to be exactly an int. A DBNull cell
                        // fails here with InvalidCastException, which is rethrown below as
                        // StrongTypingException. Any other boxed type reaching this cast fails the
                        // same way and gets the same DBNull message.
                        return ((int)(this[this.tabletblDefaultsNonIntTypeSpecific.parentmodelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Keeps the original cast exception as the inner exception, so the real
                        // type mismatch stays visible when debugging.
                        throw new global::System.Data.StrongTypingException("The value for column \'parentmodel\' in table \'tblDefaultsNonIntTypeSpecific\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    // The value is boxed into the cell and the DataColumn checks it against the
                    // column's type. This setter never stores DBNull; a null setter would be
                    // needed for that.
                    this[this.tabletblDefaultsNonIntTypeSpecific.parentmodelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Stop_Penalty {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsNonIntTypeSpecific.Stop_PenaltyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Stop_Penalty\' in table \'tblDefaultsNonIntTypeSpecific\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Stop_PenaltyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Peak_Flow_Period {
                get {
                    try {
                        // Like every getter below, this fails with StrongTypingException when the
                        // cell is DBNull, so read it only on rows where the column has been
                        // populated.
                        return ((int)(this[this.tabletblDefaultsNonIntTypeSpecific.Peak_Flow_PeriodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Peak_Flow_Period\' in table \'tblDefaultsNonIntTypeSpecific\' i" +
                                "s DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Peak_Flow_PeriodColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Flow_Scale {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsNonIntTypeSpecific.Flow_ScaleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Flow_Scale\' in table \'tblDefaultsNonIntTypeSpecific\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Flow_ScaleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short HV_Opts {
                get {
                    try {
                        // HV_Opts is read as short. If the cell holds a boxed int instead, this
                        // cast throws even though the value is not null.
                        return ((short)(this[this.tabletblDefaultsNonIntTypeSpecific.HV_OptsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HV_Opts\' in table \'tblDefaultsNonIntTypeSpecific\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.HV_OptsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float PFF {
                get {
                    try {
                        // The cell must hold a boxed float (System.Single). A double in the cell
                        // does not unbox to float, so it throws here.
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.PFFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PFF\' in table \'tblDefaultsNonIntTypeSpecific\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.PFFColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Apply_Flow_Scale {
                get {
                    try {
                        // The flag is read straight from the cell with no null-to-false default.
                        // An unset cell throws StrongTypingException rather than reading as false.
                        return ((bool)(this[this.tabletblDefaultsNonIntTypeSpecific.Apply_Flow_ScaleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Apply_Flow_Scale\' in table \'tblDefaultsNonIntTypeSpecific" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Apply_Flow_ScaleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Design_Life_Years {
                get {
                    try {
                        // Design_Life_Years is an int while Design_Life_Rate is a float. Each
                        // setter must be given the matching type for the value to unbox back
                        // correctly.
                        return ((int)(this[this.tabletblDefaultsNonIntTypeSpecific.Design_Life_YearsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Design_Life_Years\' in table \'tblDefaultsNonIntTypeSpecif" +
                                "ic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Design_Life_YearsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Design_Life_Rate {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.Design_Life_RateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Design_Life_Rate\' in table \'tblDefaultsNonIntTypeSpecif" +
                                "ic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Design_Life_RateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Design_Life_Growth_Model {
                get {
                    try {
                        // Stored as short, so any value written must fit the range -32768 to
                        // 32767.
                        return ((short)(this[this.tabletblDefaultsNonIntTypeSpecific.Design_Life_Growth_ModelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Design_Life_Growth_Model\' in table \'tblDefaultsNonIntTy" +
                                "peSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Design_Life_Growth_ModelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Lane_Util {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsNonIntTypeSpecific.Lane_UtilColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lane_Util\' in table \'tblDefaultsNonIntTypeSpecific\' is " +
                                "DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Lane_UtilColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Lane_Type {
                get {
                    try {
                        return ((short)(this[this.tabletblDefaultsNonIntTypeSpecific.Lane_TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lane_Type\' in table \'tblDefaultsNonIntTypeSpecific\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Lane_TypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Short_Lane_Type {
                get {
                    try {
                        return ((short)(this[this.tabletblDefaultsNonIntTypeSpecific.Short_Lane_TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Short_Lane_Type\' in table \'tblDefaultsNonIntTypeSpecif" +
                                "ic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Short_Lane_TypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Delay_Weight {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.Delay_WeightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Delay_Weight\' in table \'tblDefaultsNonIntTypeSpecific" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Delay_WeightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Stop_Weight {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.Stop_WeightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Stop_Weight\' in table \'tblDefaultsNonIntTypeSpecific\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Stop_WeightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Queue_Weight {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.Queue_WeightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Queue_Weight\' in table \'tblDefaultsNonIntTypeSpecific" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Queue_WeightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Turn_Des_to_Exit_0 {
                get {
                    try {
                        // The eight Turn_Des_to_Exit_0 through Turn_Des_to_Exit_7 accessors each
                        // map to their own column. They are independent cells, not an array, so
                        // each can be DBNull on its own.
                        return ((short)(this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_0Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Turn_Des_to_Exit_0\' in table \'tblDefaultsNonIntTypeSpec" +
                                "ific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_0Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Turn_Des_to_Exit_1 {
                get {
                    try {
                        return ((short)(this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Turn_Des_to_Exit_1\' in table \'tblDefaultsNonIntTypeSpec" +
                                "ific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Turn_Des_to_Exit_2 {
                get {
                    try {
                        return ((short)(this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Turn_Des_to_Exit_2\' in table \'tblDefaultsNonIntTypeSpec" +
                                "ific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Turn_Des_to_Exit_3 {
                get {
                    try {
                        return ((short)(this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Turn_Des_to_Exit_3\' in table \'tblDefaultsNonIntTypeSpec" +
                                "ific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Turn_Des_to_Exit_4 {
                get {
                    try {
                        return ((short)(this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Turn_Des_to_Exit_4\' in table \'tblDefaultsNonIntTypeSpec" +
                                "ific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Turn_Des_to_Exit_5 {
                get {
                    try {
                        return ((short)(this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Turn_Des_to_Exit_5\' in table \'tblDefaultsNonIntTypeSpec" +
                                "ific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Turn_Des_to_Exit_6 {
                get {
                    try {
                        return ((short)(this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Turn_Des_to_Exit_6\' in table \'tblDefaultsNonIntTypeSpec" +
                                "ific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Turn_Des_to_Exit_7 {
                get {
                    try {
                        return ((short)(this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Turn_Des_to_Exit_7\' in table \'tblDefaultsNonIntTypeSpec" +
                                "ific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Mov_ID_Dummy1 {
                get {
                    try {
                        // Casting DBNull to string throws InvalidCastException, because DBNull is
                        // not a string. So a missing Mov_ID_Dummy value surfaces as
                        // StrongTypingException and never as null.
                        return ((string)(this[this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Mov_ID_Dummy1\' in table \'tblDefaultsNonIntTypeSpecific" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    // Assigning null here is not the same as DBNull. The DataColumn treats the two
                    // differently when storing the value.
                    this[this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Mov_ID_Dummy2 {
                get {
                    try {
                        return ((string)(this[this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Mov_ID_Dummy2\' in table \'tblDefaultsNonIntTypeSpecific" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Mov_ID_Dummy3 {
                get {
                    try {
                        return ((string)(this[this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Mov_ID_Dummy3\' in table \'tblDefaultsNonIntTypeSpecific" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Mov_ID_Dummy4 {
                get {
                    try {
                        return ((string)(this[this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Mov_ID_Dummy4\' in table \'tblDefaultsNonIntTypeSpecific" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Mov_ID_Dummy5 {
                get {
                    try {
                        return ((string)(this[this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Mov_ID_Dummy5\' in table \'tblDefaultsNonIntTypeSpecific" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Start_Approach {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsNonIntTypeSpecific.Start_ApproachColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Start_Approach\' in table \'tblDefaultsNonIntTypeSpecif" +
                                "ic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Start_ApproachColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Av_Occupancy {
                get {
                    try {
                        // Float columns unbox only as float. Reading one into a double needs this
                        // getter first; casting the raw cell object directly to double would
                        // throw.
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.Av_OccupancyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Av_Occupancy\' in table \'tblDefaultsNonIntTypeSpecific" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Av_OccupancyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Pump_Price {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.Pump_PriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Pump_Price\' in table \'tblDefaultsNonIntTypeSpecific\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Pump_PriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Fuel_Res_Cost_Factor {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.Fuel_Res_Cost_FactorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Fuel_Res_Cost_Factor\' in table \'tblDefaultsNonIntTyp" +
                                "eSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Fuel_Res_Cost_FactorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Ratio_Run_Fuel_Cost {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.Ratio_Run_Fuel_CostColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Ratio_Run_Fuel_Cost\' in table \'tblDefaultsNonIntTyp" +
                                "eSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Ratio_Run_Fuel_CostColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Average_Income {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.Average_IncomeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Average_Income\' in table \'tblDefaultsNonIntTypeSpec" +
                                "ific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Average_IncomeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Time_Value_Factor {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.Time_Value_FactorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Time_Value_Factor\' in table \'tblDefaultsNonIntTypeSp" +
                                "ecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Time_Value_FactorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float LV_Mass {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.LV_MassColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LV_Mass\' in table \'tblDefaultsNonIntTypeSpecific\' is " +
                                "DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.LV_MassColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float HV_Mass {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.HV_MassColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HV_Mass\' in table \'tblDefaultsNonIntTypeSpecific\' is " +
                                "DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.HV_MassColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Max_Power_LV {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.Max_Power_LVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Max_Power_LV\' in table \'tblDefaultsNonIntTypeSpecif" +
                                "ic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Max_Power_LVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Max_Power_HV {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.Max_Power_HVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Max_Power_HV\' in table \'tblDefaultsNonIntTypeSpecif" +
                                "ic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Max_Power_HVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Prop_HV_Diesel {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.Prop_HV_DieselColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Prop_HV_Diesel\' in table \'tblDefaultsNonIntTypeSpecif" +
                                "ic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Prop_HV_DieselColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float CO2_Factor_LV {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.CO2_Factor_LVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CO2_Factor_LV\' in table \'tblDefaultsNonIntTypeSpecif" +
                                "ic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.CO2_Factor_LVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float CO2_Factor_HV {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.CO2_Factor_HVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CO2_Factor_HV\' in table \'tblDefaultsNonIntTypeSpecif" +
                                "ic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.CO2_Factor_HVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float CO2_Factor_Dies {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.CO2_Factor_DiesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CO2_Factor_Dies\' in table \'tblDefaultsNonIntTypeSpe" +
                                "cific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.CO2_Factor_DiesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HCM_Delay_Formula {
                get {
                    try {
                        // Same rule as Apply_Flow_Scale: there is no implicit false, and a DBNull
                        // cell throws.
                        return ((bool)(this[this.tabletblDefaultsNonIntTypeSpecific.HCM_Delay_FormulaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HCM_Delay_Formula\' in table \'tblDefaultsNonIntTypeS" +
                                "pecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.HCM_Delay_FormulaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HCM_Queue_Formula {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsNonIntTypeSpecific.HCM_Queue_FormulaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HCM_Queue_Formula\' in table \'tblDefaultsNonIntTypeS" +
                                "pecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.HCM_Queue_FormulaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Unit_Time_For_Volumes {
                get {
                    try {
                        // An int column. A value written from a wider type must be converted
                        // before assignment, or the column may reject it.
                        return ((int)(this[this.tabletblDefaultsNonIntTypeSpecific.Unit_Time_For_VolumesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Unit_Time_For_Volumes\' in table \'tblDefaultsNonIntTy" +
                                "peSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Unit_Time_For_VolumesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Delay_Weight_Ped {
                get {
                    try {
                        // The last accessor of the row. Like the other float columns, it throws
                        // StrongTypingException when unset.
                        return ((float)(this[this.tabletblDefaultsNonIntTypeSpecific.Delay_Weight_PedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Delay_Weight_Ped\' in table \'tblDefaultsNonIntTypeSp" +
                                "ecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Delay_Weight_PedColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
