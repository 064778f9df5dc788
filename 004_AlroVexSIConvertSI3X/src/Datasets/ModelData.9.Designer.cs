using System;
using System.Data;
using System.Xml.Schema;
using System.Diagnostics;
using System.Xml.Serialization;


namespace AlroVex.SI.Convert.SI3X.Datasets {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ModelData : DataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblDefaultsIntersectionTypeSpecificRow : DataRow {
            
            private tblDefaultsIntersectionTypeSpecificDataTable tabletblDefaultsIntersectionTypeSpecific;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Stop_Speed {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Stop_SpeedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Stop_Speed\' in table \'tblDefaultsIntersectionTypeSpecific\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Stop_SpeedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Frwy_Speed {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Frwy_SpeedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Frwy_Speed\' in table \'tblDefaultsIntersectionTypeSpecific\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Frwy_SpeedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Frwy_Lane_Width {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Frwy_Lane_WidthColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Frwy_Lane_Width\' in table \'tblDefaultsIntersectionTypeSpecific\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Frwy_Lane_WidthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Freeway_Basic_Sat_Flow {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Freeway_Basic_Sat_FlowColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Freeway_Basic_Sat_Flow\' in table \'tblDefaultsIntersectionTypeSpec" +
                                "ific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Freeway_Basic_Sat_FlowColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Freeway_Grade {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Freeway_GradeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Freeway_Grade\' in table \'tblDefaultsIntersectionTypeSpecific\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Freeway_GradeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Freeway_Util_Specified {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Freeway_Util_SpecifiedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Freeway_Util_Specified\' in table \'tblDefaultsIntersectionTypeSpe" +
                                "cific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Freeway_Util_SpecifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Freeway_Util {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Freeway_UtilColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Freeway_Util\' in table \'tblDefaultsIntersectionTypeSpecific\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Freeway_UtilColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Median_Width {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Median_WidthColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Median_Width\' in table \'tblDefaultsIntersectionTypeSpecific\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Median_WidthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Yellow_Time {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Yellow_TimeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Yellow_Time\' in table \'tblDefaultsIntersectionTypeSpecific\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Yellow_TimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int All_Red_Time {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.All_Red_TimeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'All_Red_Time\' in table \'tblDefaultsIntersectionTypeSpecific\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.All_Red_TimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Extra_Start_Loss {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Extra_Start_LossColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Extra_Start_Loss\' in table \'tblDefaultsIntersectionTypeSpecific\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Extra_Start_LossColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int End_Gain_Veh {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.End_Gain_VehColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'End_Gain_Veh\' in table \'tblDefaultsIntersectionTypeSpecific\' i" +
                                "s DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.End_Gain_VehColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int End_Gain_Ped {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.End_Gain_PedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'End_Gain_Ped\' in table \'tblDefaultsIntersectionTypeSpecific\' i" +
                                "s DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.End_Gain_PedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Min_Disp_Green_Veh {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_VehColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Min_Disp_Green_Veh\' in table \'tblDefaultsIntersectionTypeSpecifi" +
                                "c\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_VehColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Min_Disp_Green_Ped {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_PedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Min_Disp_Green_Ped\' in table \'tblDefaultsIntersectionTypeSpecifi" +
                                "c\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_PedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Downst_Distance_Specified {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Downst_Distance_SpecifiedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Downst_Distance_Specified\' in table \'tblDefaultsIntersectionTyp" +
                                "eSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Downst_Distance_SpecifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Downst_Distance_Veh {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Downst_Distance_VehColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Downst_Distance_Veh\' in table \'tblDefaultsIntersectionTypeSpecifi" +
                                "c\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Downst_Distance_VehColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Downst_Distance_Ped {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Downst_Distance_PedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Downst_Distance_Ped\' in table \'tblDefaultsIntersectionTypeSpecifi" +
                                "c\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Downst_Distance_PedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Freeway_No_Appr_Lanes {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Freeway_No_Appr_LanesColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Freeway_No_Appr_Lanes\' in table \'tblDefaultsIntersectionTypeSpeci" +
                                "fic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Freeway_No_Appr_LanesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Freeway_No_Exit_Lanes {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Freeway_No_Exit_LanesColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Freeway_No_Exit_Lanes\' in table \'tblDefaultsIntersectionTypeSpec" +
                                "ific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Freeway_No_Exit_LanesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Rou_Urban_Compact {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_Urban_CompactColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Rou_Urban_Compact\' in table \'tblDefaultsIntersectionTypeSpecific" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_Urban_CompactColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Rou_Equal_Capacity_Method {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_Equal_Capacity_MethodColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Rou_Equal_Capacity_Method\' in table \'tblDefaultsIntersectionTyp" +
                                "eSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_Equal_Capacity_MethodColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Rou_FHWA_Approach_Half_Width {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Approach_Half_WidthColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Rou_FHWA_Approach_Half_Width\' in table \'tblDefaultsIntersectionT" +
                                "ypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Approach_Half_WidthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Rou_FHWA_Flare_Length {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Flare_LengthColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Rou_FHWA_Flare_Length\' in table \'tblDefaultsIntersectionTypeSpec" +
                                "ific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Flare_LengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Rou_FHWA_Entry_Radius_User {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Entry_Radius_UserColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Rou_FHWA_Entry_Radius_User\' in table \'tblDefaultsIntersectionType" +
                                "Specific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Entry_Radius_UserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Rou_FHWA_Entry_Angle {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Entry_AngleColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Rou_FHWA_Entry_Angle\' in table \'tblDefaultsIntersectionTypeSpecif" +
                                "ic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Entry_AngleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Rou_FHWA_Entry_Radius {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Entry_RadiusColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Rou_FHWA_Entry_Radius\' in table \'tblDefaultsIntersectionTypeSpeci" +
                                "fic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Entry_RadiusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Turn_Adjustment {
                get {
                    try {
                        return ((short)(this[this.tabletblDefaultsIntersectionTypeSpecific.Turn_AdjustmentColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Turn_Adjustment\' in table \'tblDefaultsIntersectionTypeSpecific\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Turn_AdjustmentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Turn_Radius {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Turn_RadiusColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Turn_Radius\' in table \'tblDefaultsIntersectionTypeSpecific\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Turn_RadiusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Min_Disp_Green_Specified_Dummy {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_Specified_DummyColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Min_Disp_Green_Specified_Dummy\' in table \'tblDefaultsIntersection" +
                                "TypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_Specified_DummyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Min_Disp_Green_Dummy {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_DummyColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Min_Disp_Green_Dummy\' in table \'tblDefaultsIntersectionTypeSpecif" +
                                "ic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_DummyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Max_Disp_Green_Specified_Dummy {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Max_Disp_Green_Specified_DummyColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Max_Disp_Green_Specified_Dummy\' in table \'tblDefaultsIntersection" +
                                "TypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Max_Disp_Green_Specified_DummyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Max_Disp_Green_Dummy {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Max_Disp_Green_DummyColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Max_Disp_Green_Dummy\' in table \'tblDefaultsIntersectionTypeSpecif" +
                                "ic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Max_Disp_Green_DummyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Negn_Radius_Option {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_Radius_OptionColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Negn_Radius_Option\' in table \'tblDefaultsIntersectionTypeSpecific" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_Radius_OptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Major_Crit_Gap {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Major_Crit_GapColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Major_Crit_Gap\' in table \'tblDefaultsIntersectionTypeSpecific\' i" +
                                "s DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Major_Crit_GapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Major_Foll_Hdwy {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Major_Foll_HdwyColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Major_Foll_Hdwy\' in table \'tblDefaultsIntersectionTypeSpecific\' i" +
                                "s DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Major_Foll_HdwyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Major_Perc_Exit_Flow {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Major_Perc_Exit_FlowColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Major_Perc_Exit_Flow\' in table \'tblDefaultsIntersectionTypeSpecif" +
                                "ic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Major_Perc_Exit_FlowColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Alt_Model_Cap_Zero_Flow {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Alt_Model_Cap_Zero_FlowColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Alt_Model_Cap_Zero_Flow\' in table \'tblDefaultsIntersectionTypeSpec" +
                                "ific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Alt_Model_Cap_Zero_FlowColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Alt_Model_Cap_Zero_Flow_User {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Alt_Model_Cap_Zero_Flow_UserColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Alt_Model_Cap_Zero_Flow_User\' in table \'tblDefaultsIntersectionTyp" +
                                "eSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Alt_Model_Cap_Zero_Flow_UserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Rou_FHWA_Grade_Separated {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Grade_SeparatedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Rou_FHWA_Grade_Separated\' in table \'tblDefaultsIntersectionTypeSp" +
                                "ecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Grade_SeparatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblModelRow tblModelRow {
                get {
                    return ((tblModelRow)(this.GetParentRow(this.Table.ParentRelations["tblModel_tblDefaultsIntersectionTypeSpecific"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["tblModel_tblDefaultsIntersectionTypeSpecific"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsparentmodelNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.parentmodelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetparentmodelNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.parentmodelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsintersectiontypeNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.intersectiontypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetintersectiontypeNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.intersectiontypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTitleNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.TitleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTitleNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.TitleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubtitleNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.SubtitleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubtitleNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.SubtitleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIntersec_IDNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Intersec_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIntersec_IDNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Intersec_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIntersec_DescriptionNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Intersec_DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIntersec_DescriptionNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Intersec_DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSignal_Control_TypeNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Signal_Control_TypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSignal_Control_TypeNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Signal_Control_TypeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOverride_Sat_Flow_EstimNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Override_Sat_Flow_EstimColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOverride_Sat_Flow_EstimNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Override_Sat_Flow_EstimColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCycle_Time_OptionNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Cycle_Time_OptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCycle_Time_OptionNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Cycle_Time_OptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCycle_TimeNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Cycle_TimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCycle_TimeNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Cycle_TimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCycle_RoundingNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Cycle_RoundingColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCycle_RoundingNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Cycle_RoundingColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCycle_MaxNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Cycle_MaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCycle_MaxNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Cycle_MaxColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
