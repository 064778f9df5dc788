namespace AlroVex.SI.Convert.SI3X.Datasets {
    using System;
    
    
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
            public bool IsVar_Cycle_Lower_SpecifiedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Var_Cycle_Lower_SpecifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVar_Cycle_Lower_SpecifiedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Var_Cycle_Lower_SpecifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVar_Cycle_LowerNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Var_Cycle_LowerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVar_Cycle_LowerNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Var_Cycle_LowerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVar_Cycle_UpperNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Var_Cycle_UpperColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVar_Cycle_UpperNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Var_Cycle_UpperColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVar_Cycle_IncrementNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Var_Cycle_IncrementColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVar_Cycle_IncrementNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Var_Cycle_IncrementColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGreen_Split_PriorityNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Green_Split_PriorityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGreen_Split_PriorityNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Green_Split_PriorityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPhase_TimeNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Phase_TimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPhase_TimeNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Phase_TimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNo_Appr_LanesNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.No_Appr_LanesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNo_Appr_LanesNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.No_Appr_LanesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNo_Exit_LanesNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.No_Exit_LanesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNo_Exit_LanesNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.No_Exit_LanesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPed_CrossingNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Ped_CrossingColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPed_CrossingNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Ped_CrossingColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPed_Crossing_Dist_SpecifiedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Ped_Crossing_Dist_SpecifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPed_Crossing_Dist_SpecifiedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Ped_Crossing_Dist_SpecifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPed_Crossing_DistNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Ped_Crossing_DistColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPed_Crossing_DistNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Ped_Crossing_DistColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVolume_Total_LVNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Volume_Total_LVColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVolume_Total_LVNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Volume_Total_LVColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVolume_HV_vehNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Volume_HV_vehColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVolume_HV_vehNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Volume_HV_vehColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPercent_HVNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Percent_HVColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPercent_HVNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Percent_HVColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLane_WidthNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Lane_WidthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLane_WidthNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Lane_WidthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBasic_Sat_FlowNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Basic_Sat_FlowColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBasic_Sat_FlowNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Basic_Sat_FlowColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isxp_1Null() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.xp_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setxp_1Null() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.xp_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isxp_UninterruptedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.xp_UninterruptedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setxp_UninterruptedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.xp_UninterruptedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApp_Dist_VehNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.App_Dist_VehColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApp_Dist_VehNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.App_Dist_VehColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApp_Dist_PedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.App_Dist_PedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApp_Dist_PedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.App_Dist_PedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpeed_VehNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Speed_VehColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpeed_VehNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Speed_VehColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpeed_PedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Speed_PedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpeed_PedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Speed_PedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCrossing_Speed_PedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Crossing_Speed_PedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCrossing_Speed_PedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Crossing_Speed_PedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMedian_ExistsNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Median_ExistsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMedian_ExistsNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Median_ExistsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGradeNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.GradeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGradeNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.GradeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBuses_Stopping_SpecifiedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Buses_Stopping_SpecifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBuses_Stopping_SpecifiedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Buses_Stopping_SpecifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBuses_StoppingNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Buses_StoppingColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBuses_StoppingNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Buses_StoppingColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParking_Man_SpecifiedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Parking_Man_SpecifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParking_Man_SpecifiedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Parking_Man_SpecifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParking_ManNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Parking_ManColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParking_ManNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Parking_ManColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSL_Green_ConstNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.SL_Green_ConstColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSL_Green_ConstNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.SL_Green_ConstColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLane_Util_SpecifiedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Lane_Util_SpecifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLane_Util_SpecifiedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Lane_Util_SpecifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLane_UtilNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Lane_UtilColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLane_UtilNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Lane_UtilColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLane_LengthNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Lane_LengthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLane_LengthNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Lane_LengthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree_QueueNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Free_QueueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree_QueueNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Free_QueueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHV_Equiv_Gap_AcceptanceNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.HV_Equiv_Gap_AcceptanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHV_Equiv_Gap_AcceptanceNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.HV_Equiv_Gap_AcceptanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHV_Equiv_AWSCNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.HV_Equiv_AWSCColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHV_Equiv_AWSCNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.HV_Equiv_AWSCColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLT_Crit_GapNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.LT_Crit_GapColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLT_Crit_GapNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.LT_Crit_GapColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsThru_Crit_GapNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Thru_Crit_GapColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetThru_Crit_GapNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Thru_Crit_GapColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRT_Crit_GapNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.RT_Crit_GapColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRT_Crit_GapNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.RT_Crit_GapColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOR_Crit_GapNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.TOR_Crit_GapColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTOR_Crit_GapNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.TOR_Crit_GapColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSlip_Crit_GapNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Slip_Crit_GapColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSlip_Crit_GapNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Slip_Crit_GapColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLT_Foll_HdwyNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.LT_Foll_HdwyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLT_Foll_HdwyNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.LT_Foll_HdwyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsThru_Foll_HdwyNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Thru_Foll_HdwyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetThru_Foll_HdwyNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Thru_Foll_HdwyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRT_Foll_HdwyNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.RT_Foll_HdwyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRT_Foll_HdwyNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.RT_Foll_HdwyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOR_Foll_HdwyNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.TOR_Foll_HdwyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTOR_Foll_HdwyNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.TOR_Foll_HdwyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSlip_Foll_HdwyNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Slip_Foll_HdwyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSlip_Foll_HdwyNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Slip_Foll_HdwyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLT_End_DeparturesNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.LT_End_DeparturesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLT_End_DeparturesNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.LT_End_DeparturesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRT_End_DeparturesNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.RT_End_DeparturesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRT_End_DeparturesNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.RT_End_DeparturesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOR_End_DeparturesNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.TOR_End_DeparturesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTOR_End_DeparturesNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.TOR_End_DeparturesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSlip_End_DeparturesNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Slip_End_DeparturesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSlip_End_DeparturesNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Slip_End_DeparturesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMinimum_DeparturesNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Minimum_DeparturesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMinimum_DeparturesNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Minimum_DeparturesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLT_Perc_Exit_FlowNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.LT_Perc_Exit_FlowColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLT_Perc_Exit_FlowNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.LT_Perc_Exit_FlowColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsThru_Perc_Exit_FlowNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Thru_Perc_Exit_FlowColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetThru_Perc_Exit_FlowNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Thru_Perc_Exit_FlowColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRT_Perc_Exit_FlowNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.RT_Perc_Exit_FlowColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRT_Perc_Exit_FlowNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.RT_Perc_Exit_FlowColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOR_Perc_Exit_FlowNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.TOR_Perc_Exit_FlowColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTOR_Perc_Exit_FlowNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.TOR_Perc_Exit_FlowColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSlip_Perc_Exit_FlowNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Slip_Perc_Exit_FlowColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSlip_Perc_Exit_FlowNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Slip_Perc_Exit_FlowColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsland_DiamNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Island_DiamColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsland_DiamNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Island_DiamColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCirc_WidthNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Circ_WidthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCirc_WidthNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Circ_WidthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCirc_LanesNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Circ_LanesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCirc_LanesNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Circ_LanesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExtra_BunchingNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Extra_BunchingColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExtra_BunchingNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Extra_BunchingColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRou_EnvironmentNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Rou_EnvironmentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRou_EnvironmentNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_EnvironmentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRou_Entry_Circ_AdjNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Rou_Entry_Circ_AdjColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRou_Entry_Circ_AdjNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_Entry_Circ_AdjColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRou_Max_Neg_SpeedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Rou_Max_Neg_SpeedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRou_Max_Neg_SpeedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Rou_Max_Neg_SpeedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStart_Loss_VehNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Start_Loss_VehColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStart_Loss_VehNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Start_Loss_VehColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStart_Loss_PedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Start_Loss_PedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStart_Loss_PedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Start_Loss_PedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMin_Disp_Green_SpecifiedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_SpecifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMin_Disp_Green_SpecifiedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Min_Disp_Green_SpecifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMax_Disp_Green_SpecifiedNull() {
                return this.IsNull(this.tabletblDefaultsIntersectionTypeSpecific.Max_Disp_Green_SpecifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMax_Disp_Green_SpecifiedNull() {
                this[this.tabletblDefaultsIntersectionTypeSpecific.Max_Disp_Green_SpecifiedColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
#pragma warning restore 1591
