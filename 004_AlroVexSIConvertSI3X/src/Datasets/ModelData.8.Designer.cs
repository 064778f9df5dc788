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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]

    public partial class ModelData : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class tblDefaultsIntersectionTypeSpecificRow : global::System.Data.DataRow {
            private tblDefaultsIntersectionTypeSpecificDataTable tabletblDefaultsIntersectionTypeSpecific;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float TOR_Foll_Hdwy {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.TOR_Foll_HdwyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TOR_Foll_Hdwy\' in table \'tblDefaultsIntersectionTypeSpecific\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.TOR_Foll_HdwyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float Slip_Foll_Hdwy {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Slip_Foll_HdwyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Slip_Foll_Hdwy\' in table \'tblDefaultsIntersectionTypeSpecific\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Slip_Foll_HdwyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float LT_End_Departures {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.LT_End_DeparturesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LT_End_Departures\' in table \'tblDefaultsIntersectionTypeSpecifi" +
                                "c\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.LT_End_DeparturesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float RT_End_Departures {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.RT_End_DeparturesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RT_End_Departures\' in table \'tblDefaultsIntersectionTypeSpecifi" +
                                "c\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.RT_End_DeparturesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float TOR_End_Departures {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.TOR_End_DeparturesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TOR_End_Departures\' in table \'tblDefaultsIntersectionTypeSp" +
                                "ecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.TOR_End_DeparturesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float Slip_End_Departures {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Slip_End_DeparturesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Slip_End_Departures\' in table \'tblDefaultsIntersectionTypeS" +
                                "pecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Slip_End_DeparturesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float Minimum_Departures {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Minimum_DeparturesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Minimum_Departures\' in table \'tblDefaultsIntersectionTypeSp" +
                                "ecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Minimum_DeparturesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public int LT_Perc_Exit_Flow {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.LT_Perc_Exit_FlowColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LT_Perc_Exit_Flow\' in table \'tblDefaultsIntersectionTypeSp" +
                                "ecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.LT_Perc_Exit_FlowColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public int Thru_Perc_Exit_Flow {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Thru_Perc_Exit_FlowColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Thru_Perc_Exit_Flow\' in table \'tblDefaultsIntersectionTyp" +
                                "eSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Thru_Perc_Exit_FlowColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public int RT_Perc_Exit_Flow {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.RT_Perc_Exit_FlowColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RT_Perc_Exit_Flow\' in table \'tblDefaultsIntersectionTypeSp" +
                                "ecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.RT_Perc_Exit_FlowColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public int TOR_Perc_Exit_Flow {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.TOR_Perc_Exit_FlowColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TOR_Perc_Exit_Flow\' in table \'tblDefaultsIntersectionTypeS" +
                                "pecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.TOR_Perc_Exit_FlowColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public int Slip_Perc_Exit_Flow {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Slip_Perc_Exit_FlowColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Slip_Perc_Exit_Flow\' in table \'tblDefaultsIntersectionType" +
                                "Specific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Slip_Perc_Exit_FlowColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float Island_Diam {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Island_DiamColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Island_Diam\' in table \'tblDefaultsIntersectionTypeSpecifi" +
                                "c\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Island_DiamColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float Circ_Width {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Circ_WidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Circ_Width\' in table \'tblDefaultsIntersectionTypeSpecific" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Circ_WidthColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public int Circ_Lanes {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Circ_LanesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Circ_Lanes\' in table \'tblDefaultsIntersectionTypeSpecifi" +
                                "c\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Circ_LanesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float Extra_Bunching {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Extra_BunchingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Extra_Bunching\' in table \'tblDefaultsIntersectionTypeSpe" +
                                "cific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Extra_BunchingColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float Rou_Environment {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_EnvironmentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Rou_Environment\' in table \'tblDefaultsIntersectionTypeS" +
                                "pecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_EnvironmentColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public short Rou_Entry_Circ_Adj {
                get {
                    try {
                        return ((short)(this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_Entry_Circ_AdjColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Rou_Entry_Circ_Adj\' in table \'tblDefaultsIntersectionType" +
                                "Specific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_Entry_Circ_AdjColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float Rou_Max_Neg_Speed {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_Max_Neg_SpeedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Rou_Max_Neg_Speed\' in table \'tblDefaultsIntersectionType" +
                                "Specific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_Max_Neg_SpeedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public int Start_Loss_Veh {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Start_Loss_VehColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Start_Loss_Veh\' in table \'tblDefaultsIntersectionTypeS" +
                                "pecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Start_Loss_VehColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public int Start_Loss_Ped {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Start_Loss_PedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Start_Loss_Ped\' in table \'tblDefaultsIntersectionTypeS" +
                                "pecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Start_Loss_PedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public bool Min_Disp_Green_Specified {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_SpecifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Min_Disp_Green_Specified\' in table \'tblDefaultsIntersecti" +
                                "onTypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_SpecifiedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public bool Max_Disp_Green_Specified {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Max_Disp_Green_SpecifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Max_Disp_Green_Specified\' in table \'tblDefaultsIntersecti" +
                                "onTypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Max_Disp_Green_SpecifiedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public int Max_Disp_Green {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Max_Disp_GreenColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Max_Disp_Green\' in table \'tblDefaultsIntersectionTypeS" +
                                "pecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Max_Disp_GreenColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public int Act_Max_Green_Major {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Act_Max_Green_MajorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Act_Max_Green_Major\' in table \'tblDefaultsIntersectionTy" +
                                "peSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Act_Max_Green_MajorColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public int Act_Max_Green_Minor {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Act_Max_Green_MinorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Act_Max_Green_Minor\' in table \'tblDefaultsIntersectionTy" +
                                "peSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Act_Max_Green_MinorColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float Act_Gap_Setting_Major {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Act_Gap_Setting_MajorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Act_Gap_Setting_Major\' in table \'tblDefaultsIntersection" +
                                "TypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Act_Gap_Setting_MajorColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float Act_Gap_Setting_Minor {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Act_Gap_Setting_MinorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Act_Gap_Setting_Minor\' in table \'tblDefaultsIntersection" +
                                "TypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Act_Gap_Setting_MinorColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float Act_Det_Zone_Len_Major {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Act_Det_Zone_Len_MajorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Act_Det_Zone_Len_Major\' in table \'tblDefaultsIntersectio" +
                                "nTypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Act_Det_Zone_Len_MajorColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float Act_Det_Zone_Len_Minor {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Act_Det_Zone_Len_MinorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Act_Det_Zone_Len_Minor\' in table \'tblDefaultsIntersectio" +
                                "nTypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Act_Det_Zone_Len_MinorColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public short Movement_Type {
                get {
                    try {
                        return ((short)(this[this.tabletblDefaultsIntersectionTypeSpecific.Movement_TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Movement_Type\' in table \'tblDefaultsIntersectionTypeSpe" +
                                "cific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Movement_TypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public bool Non_Actuated {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Non_ActuatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Non_Actuated\' in table \'tblDefaultsIntersectionTypeSpec" +
                                "ific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Non_ActuatedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public bool Turn_On_Red {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Turn_On_RedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Turn_On_Red\' in table \'tblDefaultsIntersectionTypeSpecif" +
                                "ic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Turn_On_RedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public bool Undetected {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.UndetectedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Undetected\' in table \'tblDefaultsIntersectionTypeSpecif" +
                                "ic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.UndetectedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public short Coordination_Method {
                get {
                    try {
                        return ((short)(this[this.tabletblDefaultsIntersectionTypeSpecific.Coordination_MethodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Coordination_Method\' in table \'tblDefaultsIntersectionT" +
                                "ypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Coordination_MethodColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public short Arrival_Type {
                get {
                    try {
                        return ((short)(this[this.tabletblDefaultsIntersectionTypeSpecific.Arrival_TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Arrival_Type\' in table \'tblDefaultsIntersectionTypeSpe" +
                                "cific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Arrival_TypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float Perc_Arr_During_Grn {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Perc_Arr_During_GrnColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Perc_Arr_During_Grn\' in table \'tblDefaultsIntersection" +
                                "TypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Perc_Arr_During_GrnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public int Ped_Arriv_Flow {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Ped_Arriv_FlowColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Ped_Arriv_Flow\' in table \'tblDefaultsIntersectionTypeSp" +
                                "ecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Ped_Arriv_FlowColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public bool Staged_Vols_Tied {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Staged_Vols_TiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Staged_Vols_Tied\' in table \'tblDefaultsIntersectionType" +
                                "Specific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Staged_Vols_TiedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public int Mov_Const_Sat_Flow {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Mov_Const_Sat_FlowColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Mov_Const_Sat_Flow\' in table \'tblDefaultsIntersectionT" +
                                "ypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Mov_Const_Sat_FlowColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public int Ped_Sat_Flow {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Ped_Sat_FlowColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Ped_Sat_Flow\' in table \'tblDefaultsIntersectionTypeSpec" +
                                "ific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Ped_Sat_FlowColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float LV_Queue_Space {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.LV_Queue_SpaceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LV_Queue_Space\' in table \'tblDefaultsIntersectionTypeSp" +
                                "ecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.LV_Queue_SpaceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float HV_Queue_Space {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.HV_Queue_SpaceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HV_Queue_Space\' in table \'tblDefaultsIntersectionTypeSp" +
                                "ecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.HV_Queue_SpaceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float Ped_Queue_Space {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Ped_Queue_SpaceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Ped_Queue_Space\' in table \'tblDefaultsIntersectionType" +
                                "Specific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Ped_Queue_SpaceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public bool Negn_Radius_Specified {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_Radius_SpecifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Negn_Radius_Specified\' in table \'tblDefaultsIntersectio" +
                                "nTypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_Radius_SpecifiedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float Negn_Radius {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_RadiusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Negn_Radius\' in table \'tblDefaultsIntersectionTypeSp" +
                                "ecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_RadiusColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public bool Negn_Speed_Specified {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_Speed_SpecifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Negn_Speed_Specified\' in table \'tblDefaultsIntersectio" +
                                "nTypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_Speed_SpecifiedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public int Negn_Speed {
                get {
                    try {
                        return ((int)(this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_SpeedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Negn_Speed\' in table \'tblDefaultsIntersectionTypeSpeci" +
                                "fic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_SpeedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public bool Negn_Distance_Specified {
                get {
                    try {
                        return ((bool)(this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_Distance_SpecifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Negn_Distance_Specified\' in table \'tblDefaultsIntersec" +
                                "tionTypeSpecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_Distance_SpecifiedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            public float Negn_Distance {
                get {
                    try {
                        return ((float)(this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_DistanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Negn_Distance\' in table \'tblDefaultsIntersectionTypeSp" +
                                "ecific\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_DistanceColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
