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
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class tblDefaultsIntersectionTypeSpecificRow : global::System.Data.DataRow {
            private tblDefaultsIntersectionTypeSpecificDataTable tabletblDefaultsIntersectionTypeSpecific;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMax_Disp_GreenNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Max_Disp_GreenColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMax_Disp_GreenNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Max_Disp_GreenColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAct_Max_Green_MajorNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Act_Max_Green_MajorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAct_Max_Green_MajorNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Act_Max_Green_MajorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAct_Max_Green_MinorNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Act_Max_Green_MinorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAct_Max_Green_MinorNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Act_Max_Green_MinorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAct_Gap_Setting_MajorNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Act_Gap_Setting_MajorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAct_Gap_Setting_MajorNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Act_Gap_Setting_MajorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAct_Gap_Setting_MinorNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Act_Gap_Setting_MinorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAct_Gap_Setting_MinorNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Act_Gap_Setting_MinorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAct_Det_Zone_Len_MajorNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Act_Det_Zone_Len_MajorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAct_Det_Zone_Len_MajorNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Act_Det_Zone_Len_MajorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAct_Det_Zone_Len_MinorNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Act_Det_Zone_Len_MinorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAct_Det_Zone_Len_MinorNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Act_Det_Zone_Len_MinorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMovement_TypeNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Movement_TypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMovement_TypeNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Movement_TypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNon_ActuatedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Non_ActuatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNon_ActuatedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Non_ActuatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTurn_On_RedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Turn_On_RedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTurn_On_RedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Turn_On_RedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUndetectedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.UndetectedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUndetectedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.UndetectedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCoordination_MethodNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Coordination_MethodColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCoordination_MethodNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Coordination_MethodColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsArrival_TypeNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Arrival_TypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetArrival_TypeNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Arrival_TypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPerc_Arr_During_GrnNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Perc_Arr_During_GrnColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPerc_Arr_During_GrnNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Perc_Arr_During_GrnColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPed_Arriv_FlowNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Ped_Arriv_FlowColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPed_Arriv_FlowNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Ped_Arriv_FlowColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStaged_Vols_TiedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Staged_Vols_TiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStaged_Vols_TiedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Staged_Vols_TiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMov_Const_Sat_FlowNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Mov_Const_Sat_FlowColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMov_Const_Sat_FlowNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Mov_Const_Sat_FlowColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPed_Sat_FlowNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Ped_Sat_FlowColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPed_Sat_FlowNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Ped_Sat_FlowColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLV_Queue_SpaceNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.LV_Queue_SpaceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLV_Queue_SpaceNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.LV_Queue_SpaceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHV_Queue_SpaceNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.HV_Queue_SpaceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHV_Queue_SpaceNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.HV_Queue_SpaceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPed_Queue_SpaceNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Ped_Queue_SpaceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPed_Queue_SpaceNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Ped_Queue_SpaceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNegn_Radius_SpecifiedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Negn_Radius_SpecifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNegn_Radius_SpecifiedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_Radius_SpecifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNegn_RadiusNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Negn_RadiusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNegn_RadiusNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_RadiusColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNegn_Speed_SpecifiedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Negn_Speed_SpecifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNegn_Speed_SpecifiedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_Speed_SpecifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNegn_SpeedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Negn_SpeedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNegn_SpeedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_SpeedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNegn_Distance_SpecifiedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Negn_Distance_SpecifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNegn_Distance_SpecifiedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_Distance_SpecifiedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNegn_DistanceNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Negn_DistanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNegn_DistanceNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_DistanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStop_SpeedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Stop_SpeedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStop_SpeedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Stop_SpeedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFrwy_SpeedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Frwy_SpeedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFrwy_SpeedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Frwy_SpeedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFrwy_Lane_WidthNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Frwy_Lane_WidthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFrwy_Lane_WidthNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Frwy_Lane_WidthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFreeway_Basic_Sat_FlowNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Freeway_Basic_Sat_FlowColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFreeway_Basic_Sat_FlowNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Freeway_Basic_Sat_FlowColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFreeway_GradeNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Freeway_GradeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFreeway_GradeNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Freeway_GradeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFreeway_Util_SpecifiedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Freeway_Util_SpecifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFreeway_Util_SpecifiedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Freeway_Util_SpecifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFreeway_UtilNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Freeway_UtilColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFreeway_UtilNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Freeway_UtilColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMedian_WidthNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Median_WidthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMedian_WidthNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Median_WidthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsYellow_TimeNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Yellow_TimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetYellow_TimeNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Yellow_TimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAll_Red_TimeNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.All_Red_TimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAll_Red_TimeNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.All_Red_TimeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExtra_Start_LossNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Extra_Start_LossColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExtra_Start_LossNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Extra_Start_LossColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEnd_Gain_VehNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.End_Gain_VehColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEnd_Gain_VehNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.End_Gain_VehColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEnd_Gain_PedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.End_Gain_PedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEnd_Gain_PedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.End_Gain_PedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMin_Disp_Green_VehNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_VehColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMin_Disp_Green_VehNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_VehColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMin_Disp_Green_PedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_PedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMin_Disp_Green_PedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_PedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDownst_Distance_SpecifiedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Downst_Distance_SpecifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDownst_Distance_SpecifiedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Downst_Distance_SpecifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDownst_Distance_VehNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Downst_Distance_VehColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDownst_Distance_VehNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Downst_Distance_VehColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDownst_Distance_PedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Downst_Distance_PedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDownst_Distance_PedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Downst_Distance_PedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFreeway_No_Appr_LanesNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Freeway_No_Appr_LanesColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFreeway_No_Appr_LanesNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Freeway_No_Appr_LanesColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFreeway_No_Exit_LanesNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Freeway_No_Exit_LanesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFreeway_No_Exit_LanesNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Freeway_No_Exit_LanesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRou_Urban_CompactNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Rou_Urban_CompactColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRou_Urban_CompactNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_Urban_CompactColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRou_Equal_Capacity_MethodNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Rou_Equal_Capacity_MethodColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRou_Equal_Capacity_MethodNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_Equal_Capacity_MethodColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRou_FHWA_Approach_Half_WidthNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Approach_Half_WidthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRou_FHWA_Approach_Half_WidthNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Approach_Half_WidthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRou_FHWA_Flare_LengthNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Flare_LengthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRou_FHWA_Flare_LengthNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Flare_LengthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRou_FHWA_Entry_Radius_UserNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Entry_Radius_UserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRou_FHWA_Entry_Radius_UserNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Entry_Radius_UserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRou_FHWA_Entry_AngleNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Entry_AngleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRou_FHWA_Entry_AngleNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Entry_AngleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRou_FHWA_Entry_RadiusNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Entry_RadiusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRou_FHWA_Entry_RadiusNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_FHWA_Entry_RadiusColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTurn_AdjustmentNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Turn_AdjustmentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTurn_AdjustmentNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Turn_AdjustmentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTurn_RadiusNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Turn_RadiusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTurn_RadiusNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Turn_RadiusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMin_Disp_Green_Specified_DummyNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_Specified_DummyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMin_Disp_Green_Specified_DummyNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_Specified_DummyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMin_Disp_Green_DummyNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_DummyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMin_Disp_Green_DummyNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_DummyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMax_Disp_Green_Specified_DummyNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Max_Disp_Green_Specified_DummyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMax_Disp_Green_Specified_DummyNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Max_Disp_Green_Specified_DummyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMax_Disp_Green_DummyNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Max_Disp_Green_DummyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMax_Disp_Green_DummyNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Max_Disp_Green_DummyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNegn_Radius_OptionNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Negn_Radius_OptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNegn_Radius_OptionNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Negn_Radius_OptionColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMajor_Crit_GapNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Major_Crit_GapColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMajor_Crit_GapNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Major_Crit_GapColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMajor_Foll_HdwyNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Major_Foll_HdwyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMajor_Foll_HdwyNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Major_Foll_HdwyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMajor_Perc_Exit_FlowNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Major_Perc_Exit_FlowColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMajor_Perc_Exit_FlowNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Major_Perc_Exit_FlowColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAlt_Model_Cap_Zero_FlowNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Alt_Model_Cap_Zero_FlowColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAlt_Model_Cap_Zero_FlowNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Alt_Model_Cap_Zero_FlowColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
