#pragma warning disable 1591

namespace AlroVex.SI.Convert.SI3X.Datasets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("ModelData")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ModelData : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class tblDefaultsIntersectionTypeSpecificRow : global::System.Data.DataRow {
            
            private tblDefaultsIntersectionTypeSpecificDataTable tabletblDefaultsIntersectionTypeSpecific;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Intersec_Description {
                get {
                    try {
                        return ((string)(this[this.tabletblDefaultsIntersectionTypeSpecific.Intersec_DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Intersec_Description\' in table \'tblDefaultsIntersectionTypeS" +
                                "pecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Intersec_DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Signal_Control_Type {
                get {
                    try {
                        return ((short)(this[this.tabletblDefaultsIntersectionTypeSpecific.Signal_Control_TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Signal_Control_Type\' in table \'tblDefaultsIntersectionType" +
                                "Specific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Signal_Control_TypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Override_Sat_Flow_Estim {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Override_Sat_Flow_EstimColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Override_Sat_Flow_Estim\' in table \'tblDefaultsIntersection" +
                                "TypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Override_Sat_Flow_EstimColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Cycle_Time_Option {
                get {
                    try {
                        return ((short)(this[this.tabletblDefaultsIntersectionTypeSpecific.Cycle_Time_OptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Cycle_Time_Option\' in table \'tblDefaultsIntersectionTypeSp" +
                                "ecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Cycle_Time_OptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Cycle_Time {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Cycle_TimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Cycle_Time\' in table \'tblDefaultsIntersectionTypeSpecifi" +
                                "c\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Cycle_TimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Cycle_Rounding {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Cycle_RoundingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Cycle_Rounding\' in table \'tblDefaultsIntersectionTypeS" +
                                "pecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Cycle_RoundingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Cycle_Max {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Cycle_MaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Cycle_Max\' in table \'tblDefaultsIntersectionTypeSpecif" +
                                "ic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Cycle_MaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Var_Cycle_Lower_Specified {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Var_Cycle_Lower_SpecifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Var_Cycle_Lower_Specified\' in table \'tblDefaultsIntersec" +
                                "tionTypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Var_Cycle_Lower_SpecifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Var_Cycle_Lower {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Var_Cycle_LowerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Var_Cycle_Lower\' in table \'tblDefaultsIntersectionType" +
                                "Specific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Var_Cycle_LowerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Var_Cycle_Upper {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Var_Cycle_UpperColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Var_Cycle_Upper\' in table \'tblDefaultsIntersectionType" +
                                "Specific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Var_Cycle_UpperColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Var_Cycle_Increment {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Var_Cycle_IncrementColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Var_Cycle_Increment\' in table \'tblDefaultsIntersectio" +
                                "nTypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Var_Cycle_IncrementColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Green_Split_Priority {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Green_Split_PriorityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Green_Split_Priority\' in table \'tblDefaultsIntersectio" +
                                "nTypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Green_Split_PriorityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Phase_Time {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Phase_TimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Phase_Time\' in table \'tblDefaultsIntersectionTypeSpec" +
                                "ific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Phase_TimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int No_Appr_Lanes {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.No_Appr_LanesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'No_Appr_Lanes\' in table \'tblDefaultsIntersectionType" +
                                "Specific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.No_Appr_LanesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int No_Exit_Lanes {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.No_Exit_LanesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'No_Exit_Lanes\' in table \'tblDefaultsIntersectionType" +
                                "Specific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.No_Exit_LanesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Ped_Crossing {
                get {
                    try {
                        return ((short)(this[this.tabletblDefaultsIntersectionTypeSpecific.Ped_CrossingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Ped_Crossing\' in table \'tblDefaultsIntersectionTypeSp" +
                                "ecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Ped_CrossingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Ped_Crossing_Dist_Specified {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Ped_Crossing_Dist_SpecifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Ped_Crossing_Dist_Specified\' in table \'tblDefaultsInte" +
                                "rsectionTypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Ped_Crossing_Dist_SpecifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Ped_Crossing_Dist {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Ped_Crossing_DistColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Ped_Crossing_Dist\' in table \'tblDefaultsIntersection" +
                                "TypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Ped_Crossing_DistColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Volume_Total_LV {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Volume_Total_LVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Volume_Total_LV\' in table \'tblDefaultsIntersectionTy" +
                                "peSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Volume_Total_LVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Volume_HV_veh {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Volume_HV_vehColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Volume_HV_veh\' in table \'tblDefaultsIntersectionType" +
                                "Specific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Volume_HV_vehColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Percent_HV {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Percent_HVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Percent_HV\' in table \'tblDefaultsIntersectionTypeSp" +
                                "ecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Percent_HVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Lane_Width {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Lane_WidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lane_Width\' in table \'tblDefaultsIntersectionTypeSpe" +
                                "cific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Lane_WidthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Basic_Sat_Flow {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Basic_Sat_FlowColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Basic_Sat_Flow\' in table \'tblDefaultsIntersectionTyp" +
                                "eSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Basic_Sat_FlowColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float xp_1 {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.xp_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'xp_1\' in table \'tblDefaultsIntersectionTypeSpecif" +
                                "ic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.xp_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float xp_Uninterrupted {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.xp_UninterruptedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'xp_Uninterrupted\' in table \'tblDefaultsIntersectio" +
                                "nTypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.xp_UninterruptedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float App_Dist_Veh {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.App_Dist_VehColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'App_Dist_Veh\' in table \'tblDefaultsIntersectionType" +
                                "Specific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.App_Dist_VehColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float App_Dist_Ped {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.App_Dist_PedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'App_Dist_Ped\' in table \'tblDefaultsIntersectionType" +
                                "Specific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.App_Dist_PedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Speed_Veh {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Speed_VehColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Speed_Veh\' in table \'tblDefaultsIntersectionTypeSpe" +
                                "cific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Speed_VehColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Speed_Ped {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Speed_PedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Speed_Ped\' in table \'tblDefaultsIntersectionTypeSpe" +
                                "cific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Speed_PedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Crossing_Speed_Ped {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Crossing_Speed_PedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Crossing_Speed_Ped\' in table \'tblDefaultsIntersectio" +
                                "nTypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Crossing_Speed_PedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Median_Exists {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Median_ExistsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Median_Exists\' in table \'tblDefaultsIntersectionTyp" +
                                "eSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Median_ExistsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Grade {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.GradeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Grade\' in table \'tblDefaultsIntersectionTypeSpecific" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.GradeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Buses_Stopping_Specified {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Buses_Stopping_SpecifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Buses_Stopping_Specified\' in table \'tblDefaultsInters" +
                                "ectionTypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Buses_Stopping_SpecifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Buses_Stopping {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Buses_StoppingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Buses_Stopping\' in table \'tblDefaultsIntersectionTyp" +
                                "eSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Buses_StoppingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Parking_Man_Specified {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Parking_Man_SpecifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Parking_Man_Specified\' in table \'tblDefaultsIntersect" +
                                "ionTypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Parking_Man_SpecifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Parking_Man {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Parking_ManColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Parking_Man\' in table \'tblDefaultsIntersectionType" +
                                "Specific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Parking_ManColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SL_Green_Const {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.SL_Green_ConstColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SL_Green_Const\' in table \'tblDefaultsIntersectionTyp" +
                                "eSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.SL_Green_ConstColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Lane_Util_Specified {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Lane_Util_SpecifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lane_Util_Specified\' in table \'tblDefaultsIntersectio" +
                                "nTypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Lane_Util_SpecifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Lane_Util {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Lane_UtilColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lane_Util\' in table \'tblDefaultsIntersectionTypeSpe" +
                                "cific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Lane_UtilColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Lane_Length {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Lane_LengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lane_Length\' in table \'tblDefaultsIntersectionType" +
                                "Specific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Lane_LengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Free_Queue {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Free_QueueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Free_Queue\' in table \'tblDefaultsIntersectionTypeS" +
                                "pecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Free_QueueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float HV_Equiv_Gap_Acceptance {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.HV_Equiv_Gap_AcceptanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HV_Equiv_Gap_Acceptance\' in table \'tblDefaultsInters" +
                                "ectionTypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.HV_Equiv_Gap_AcceptanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float HV_Equiv_AWSC {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.HV_Equiv_AWSCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HV_Equiv_AWSC\' in table \'tblDefaultsIntersectionTyp" +
                                "eSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.HV_Equiv_AWSCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float LT_Crit_Gap {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.LT_Crit_GapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LT_Crit_Gap\' in table \'tblDefaultsIntersectionTypeS" +
                                "pecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.LT_Crit_GapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Thru_Crit_Gap {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Thru_Crit_GapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Thru_Crit_Gap\' in table \'tblDefaultsIntersectionTyp" +
                                "eSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Thru_Crit_GapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float RT_Crit_Gap {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.RT_Crit_GapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RT_Crit_Gap\' in table \'tblDefaultsIntersectionType" +
                                "Specific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.RT_Crit_GapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float TOR_Crit_Gap {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.TOR_Crit_GapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TOR_Crit_Gap\' in table \'tblDefaultsIntersectionType" +
                                "Specific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.TOR_Crit_GapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Slip_Crit_Gap {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Slip_Crit_GapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Slip_Crit_Gap\' in table \'tblDefaultsIntersectionTy" +
                                "peSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Slip_Crit_GapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float LT_Foll_Hdwy {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.LT_Foll_HdwyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LT_Foll_Hdwy\' in table \'tblDefaultsIntersectionTy" +
                                "peSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.LT_Foll_HdwyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Thru_Foll_Hdwy {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Thru_Foll_HdwyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Thru_Foll_Hdwy\' in table \'tblDefaultsIntersectionTy" +
                                "peSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Thru_Foll_HdwyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float RT_Foll_Hdwy {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.RT_Foll_HdwyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RT_Foll_Hdwy\' in table \'tblDefaultsIntersectionTypeS" +
                                "pecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.RT_Foll_HdwyColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
