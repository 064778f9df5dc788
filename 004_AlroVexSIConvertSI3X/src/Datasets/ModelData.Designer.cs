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
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class tblDefaultsIntersectionTypeSpecificDataTable : global::System.Data.TypedTableBase<tblDefaultsIntersectionTypeSpecificRow> {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnparentmodel;
            
            private global::System.Data.DataColumn columnintersectiontype;
            
            private global::System.Data.DataColumn columnTitle;
            
            private global::System.Data.DataColumn columnSubtitle;
            
            private global::System.Data.DataColumn columnIntersec_ID;
            
            private global::System.Data.DataColumn columnIntersec_Description;
            
            private global::System.Data.DataColumn columnSignal_Control_Type;
            
            private global::System.Data.DataColumn columnOverride_Sat_Flow_Estim;
            
            private global::System.Data.DataColumn columnCycle_Time_Option;
            
            private global::System.Data.DataColumn columnCycle_Time;
            
            private global::System.Data.DataColumn columnCycle_Rounding;
            
            private global::System.Data.DataColumn columnCycle_Max;
            
            private global::System.Data.DataColumn columnVar_Cycle_Lower_Specified;
            
            private global::System.Data.DataColumn columnVar_Cycle_Lower;
            
            private global::System.Data.DataColumn columnVar_Cycle_Upper;
            
            private global::System.Data.DataColumn columnVar_Cycle_Increment;
            
            private global::System.Data.DataColumn columnGreen_Split_Priority;
            
            private global::System.Data.DataColumn columnPhase_Time;
            
            private global::System.Data.DataColumn columnNo_Appr_Lanes;
            
            private global::System.Data.DataColumn columnNo_Exit_Lanes;
            
            private global::System.Data.DataColumn columnPed_Crossing;
            
            private global::System.Data.DataColumn columnPed_Crossing_Dist_Specified;
            
            private global::System.Data.DataColumn columnPed_Crossing_Dist;
            
            private global::System.Data.DataColumn columnVolume_Total_LV;
            
            private global::System.Data.DataColumn columnVolume_HV_veh;
            
            private global::System.Data.DataColumn columnPercent_HV;
            
            private global::System.Data.DataColumn columnLane_Width;
            
            private global::System.Data.DataColumn columnBasic_Sat_Flow;
            
            private global::System.Data.DataColumn columnxp_1;
            
            private global::System.Data.DataColumn columnxp_Uninterrupted;
            
            private global::System.Data.DataColumn columnApp_Dist_Veh;
            
            private global::System.Data.DataColumn columnApp_Dist_Ped;
            
            private global::System.Data.DataColumn columnSpeed_Veh;
            
            private global::System.Data.DataColumn columnSpeed_Ped;
            
            private global::System.Data.DataColumn columnCrossing_Speed_Ped;
            
            private global::System.Data.DataColumn columnMedian_Exists;
            
            private global::System.Data.DataColumn columnGrade;
            
            private global::System.Data.DataColumn columnBuses_Stopping_Specified;
            
            private global::System.Data.DataColumn columnBuses_Stopping;
            
            private global::System.Data.DataColumn columnParking_Man_Specified;
            
            private global::System.Data.DataColumn columnParking_Man;
            
            private global::System.Data.DataColumn columnSL_Green_Const;
            
            private global::System.Data.DataColumn columnLane_Util_Specified;
            
            private global::System.Data.DataColumn columnLane_Util;
            
            private global::System.Data.DataColumn columnLane_Length;
            
            private global::System.Data.DataColumn columnFree_Queue;
            
            private global::System.Data.DataColumn columnHV_Equiv_Gap_Acceptance;
            
            private global::System.Data.DataColumn columnHV_Equiv_AWSC;
            
            private global::System.Data.DataColumn columnLT_Crit_Gap;
            
            private global::System.Data.DataColumn columnThru_Crit_Gap;
            
            private global::System.Data.DataColumn columnRT_Crit_Gap;
            
            private global::System.Data.DataColumn columnTOR_Crit_Gap;
            
            private global::System.Data.DataColumn columnSlip_Crit_Gap;
            
            private global::System.Data.DataColumn columnLT_Foll_Hdwy;
            
            private global::System.Data.DataColumn columnThru_Foll_Hdwy;
            
            private global::System.Data.DataColumn columnRT_Foll_Hdwy;
            
            private global::System.Data.DataColumn columnTOR_Foll_Hdwy;
            
            private global::System.Data.DataColumn columnSlip_Foll_Hdwy;
            
            private global::System.Data.DataColumn columnLT_End_Departures;
            
            private global::System.Data.DataColumn columnRT_End_Departures;
            
            private global::System.Data.DataColumn columnTOR_End_Departures;
            
            private global::System.Data.DataColumn columnSlip_End_Departures;
            
            private global::System.Data.DataColumn columnMinimum_Departures;
            
            private global::System.Data.DataColumn columnLT_Perc_Exit_Flow;
            
            private global::System.Data.DataColumn columnThru_Perc_Exit_Flow;
            
            private global::System.Data.DataColumn columnRT_Perc_Exit_Flow;
            
            private global::System.Data.DataColumn columnTOR_Perc_Exit_Flow;
            
            private global::System.Data.DataColumn columnSlip_Perc_Exit_Flow;
            
            private global::System.Data.DataColumn columnIsland_Diam;
            
            private global::System.Data.DataColumn columnCirc_Width;
            
            private global::System.Data.DataColumn columnCirc_Lanes;
            
            private global::System.Data.DataColumn columnExtra_Bunching;
            
            private global::System.Data.DataColumn columnRou_Environment;
            
            private global::System.Data.DataColumn columnRou_Entry_Circ_Adj;
            
            private global::System.Data.DataColumn columnRou_Max_Neg_Speed;
            
            private global::System.Data.DataColumn columnStart_Loss_Veh;
            
            private global::System.Data.DataColumn columnStart_Loss_Ped;
            
            private global::System.Data.DataColumn columnMin_Disp_Green_Specified;
            
            private global::System.Data.DataColumn columnMax_Disp_Green_Specified;
            
            private global::System.Data.DataColumn columnMax_Disp_Green;
            
            private global::System.Data.DataColumn columnAct_Max_Green_Major;
            
            private global::System.Data.DataColumn columnAct_Max_Green_Minor;
            
            private global::System.Data.DataColumn columnAct_Gap_Setting_Major;
            
            private global::System.Data.DataColumn columnAct_Gap_Setting_Minor;
            
            private global::System.Data.DataColumn columnAct_Det_Zone_Len_Major;
            
            private global::System.Data.DataColumn columnAct_Det_Zone_Len_Minor;
            
            private global::System.Data.DataColumn columnMovement_Type;
            
            private global::System.Data.DataColumn columnNon_Actuated;
            
            private global::System.Data.DataColumn columnTurn_On_Red;
            
            private global::System.Data.DataColumn columnUndetected;
            
            private global::System.Data.DataColumn columnCoordination_Method;
            
            private global::System.Data.DataColumn columnArrival_Type;
            
            private global::System.Data.DataColumn columnPerc_Arr_During_Grn;
            
            private global::System.Data.DataColumn columnPed_Arriv_Flow;
            
            private global::System.Data.DataColumn columnStaged_Vols_Tied;
            
            private global::System.Data.DataColumn columnMov_Const_Sat_Flow;
            
            private global::System.Data.DataColumn columnPed_Sat_Flow;
            
            private global::System.Data.DataColumn columnLV_Queue_Space;
            
            private global::System.Data.DataColumn columnHV_Queue_Space;
            
            private global::System.Data.DataColumn columnPed_Queue_Space;
            
            private global::System.Data.DataColumn columnNegn_Radius_Specified;
            
            private global::System.Data.DataColumn columnNegn_Radius;
            
            private global::System.Data.DataColumn columnNegn_Speed_Specified;
            
            private global::System.Data.DataColumn columnNegn_Speed;
            
            private global::System.Data.DataColumn columnNegn_Distance_Specified;
            
            private global::System.Data.DataColumn columnNegn_Distance;
            
            private global::System.Data.DataColumn columnStop_Speed;
            
            private global::System.Data.DataColumn columnFrwy_Speed;
            
            private global::System.Data.DataColumn columnFrwy_Lane_Width;
            
            private global::System.Data.DataColumn columnFreeway_Basic_Sat_Flow;
            
            private global::System.Data.DataColumn columnFreeway_Grade;
            
            private global::System.Data.DataColumn columnFreeway_Util_Specified;
            
            private global::System.Data.DataColumn columnFreeway_Util;
            
            private global::System.Data.DataColumn columnMedian_Width;
            
            private global::System.Data.DataColumn columnYellow_Time;
            
            private global::System.Data.DataColumn columnAll_Red_Time;
            
            private global::System.Data.DataColumn columnExtra_Start_Loss;
            
            private global::System.Data.DataColumn columnEnd_Gain_Veh;
            
            private global::System.Data.DataColumn columnEnd_Gain_Ped;
            
            private global::System.Data.DataColumn columnMin_Disp_Green_Veh;
            
            private global::System.Data.DataColumn columnMin_Disp_Green_Ped;
            
            private global::System.Data.DataColumn columnDownst_Distance_Specified;
            
            private global::System.Data.DataColumn columnDownst_Distance_Veh;
            
            private global::System.Data.DataColumn columnDownst_Distance_Ped;
            
            private global::System.Data.DataColumn columnFreeway_No_Appr_Lanes;
            
            private global::System.Data.DataColumn columnFreeway_No_Exit_Lanes;
            
            private global::System.Data.DataColumn columnRou_Urban_Compact;
            
            private global::System.Data.DataColumn columnRou_Equal_Capacity_Method;
            
            private global::System.Data.DataColumn columnRou_FHWA_Approach_Half_Width;
            
            private global::System.Data.DataColumn columnRou_FHWA_Flare_Length;
            
            private global::System.Data.DataColumn columnRou_FHWA_Entry_Radius_User;
            
            private global::System.Data.DataColumn columnRou_FHWA_Entry_Angle;
            
            private global::System.Data.DataColumn columnRou_FHWA_Entry_Radius;
            
            private global::System.Data.DataColumn columnTurn_Adjustment;
            
            private global::System.Data.DataColumn columnTurn_Radius;
            
            private global::System.Data.DataColumn columnMin_Disp_Green_Specified_Dummy;
            
            private global::System.Data.DataColumn columnMin_Disp_Green_Dummy;
            
            private global::System.Data.DataColumn columnMax_Disp_Green_Specified_Dummy;
            
            private global::System.Data.DataColumn columnMax_Disp_Green_Dummy;
            
            private global::System.Data.DataColumn columnNegn_Radius_Option;
            
            private global::System.Data.DataColumn columnMajor_Crit_Gap;
            
            private global::System.Data.DataColumn columnMajor_Foll_Hdwy;
            
            private global::System.Data.DataColumn columnMajor_Perc_Exit_Flow;
            
            private global::System.Data.DataColumn columnAlt_Model_Cap_Zero_Flow;
            
            private global::System.Data.DataColumn columnAlt_Model_Cap_Zero_Flow_User;
            
            private global::System.Data.DataColumn columnRou_FHWA_Grade_Separated;

            private tblDefaultsIntersectionTypeSpecificRowChangeEventHandler rowChangingHandler;
            
            private tblDefaultsIntersectionTypeSpecificRowChangeEventHandler rowChangedHandler;
            
            private tblDefaultsIntersectionTypeSpecificRowChangeEventHandler rowDeletingHandler;
            
            private tblDefaultsIntersectionTypeSpecificRowChangeEventHandler rowDeletedHandler;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsIntersectionTypeSpecificDataTable() {
                this.TableName = "tblDefaultsIntersectionTypeSpecific";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblDefaultsIntersectionTypeSpecificDataTable(global::System.Data.DataTable table) {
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
            protected tblDefaultsIntersectionTypeSpecificDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn intersectiontypeColumn {
                get {
                    return this.columnintersectiontype;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TitleColumn {
                get {
                    return this.columnTitle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubtitleColumn {
                get {
                    return this.columnSubtitle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Intersec_IDColumn {
                get {
                    return this.columnIntersec_ID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Intersec_DescriptionColumn {
                get {
                    return this.columnIntersec_Description;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Signal_Control_TypeColumn {
                get {
                    return this.columnSignal_Control_Type;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Override_Sat_Flow_EstimColumn {
                get {
                    return this.columnOverride_Sat_Flow_Estim;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Cycle_Time_OptionColumn {
                get {
                    return this.columnCycle_Time_Option;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Cycle_TimeColumn {
                get {
                    return this.columnCycle_Time;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Cycle_RoundingColumn {
                get {
                    return this.columnCycle_Rounding;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Cycle_MaxColumn {
                get {
                    return this.columnCycle_Max;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Var_Cycle_Lower_SpecifiedColumn {
                get {
                    return this.columnVar_Cycle_Lower_Specified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Var_Cycle_LowerColumn {
                get {
                    return this.columnVar_Cycle_Lower;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Var_Cycle_UpperColumn {
                get {
                    return this.columnVar_Cycle_Upper;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Var_Cycle_IncrementColumn {
                get {
                    return this.columnVar_Cycle_Increment;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Green_Split_PriorityColumn {
                get {
                    return this.columnGreen_Split_Priority;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Phase_TimeColumn {
                get {
                    return this.columnPhase_Time;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn No_Appr_LanesColumn {
                get {
                    return this.columnNo_Appr_Lanes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn No_Exit_LanesColumn {
                get {
                    return this.columnNo_Exit_Lanes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Ped_CrossingColumn {
                get {
                    return this.columnPed_Crossing;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Ped_Crossing_Dist_SpecifiedColumn {
                get {
                    return this.columnPed_Crossing_Dist_Specified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Ped_Crossing_DistColumn {
                get {
                    return this.columnPed_Crossing_Dist;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Volume_Total_LVColumn {
                get {
                    return this.columnVolume_Total_LV;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Volume_HV_vehColumn {
                get {
                    return this.columnVolume_HV_veh;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Percent_HVColumn {
                get {
                    return this.columnPercent_HV;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lane_WidthColumn {
                get {
                    return this.columnLane_Width;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Basic_Sat_FlowColumn {
                get {
                    return this.columnBasic_Sat_Flow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xp_1Column {
                get {
                    return this.columnxp_1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xp_UninterruptedColumn {
                get {
                    return this.columnxp_Uninterrupted;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn App_Dist_VehColumn {
                get {
                    return this.columnApp_Dist_Veh;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn App_Dist_PedColumn {
                get {
                    return this.columnApp_Dist_Ped;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Speed_VehColumn {
                get {
                    return this.columnSpeed_Veh;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Speed_PedColumn {
                get {
                    return this.columnSpeed_Ped;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Crossing_Speed_PedColumn {
                get {
                    return this.columnCrossing_Speed_Ped;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Median_ExistsColumn {
                get {
                    return this.columnMedian_Exists;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GradeColumn {
                get {
                    return this.columnGrade;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Buses_Stopping_SpecifiedColumn {
                get {
                    return this.columnBuses_Stopping_Specified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Buses_StoppingColumn {
                get {
                    return this.columnBuses_Stopping;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Parking_Man_SpecifiedColumn {
                get {
                    return this.columnParking_Man_Specified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Parking_ManColumn {
                get {
                    return this.columnParking_Man;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SL_Green_ConstColumn {
                get {
                    return this.columnSL_Green_Const;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lane_Util_SpecifiedColumn {
                get {
                    return this.columnLane_Util_Specified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lane_UtilColumn {
                get {
                    return this.columnLane_Util;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lane_LengthColumn {
                get {
                    return this.columnLane_Length;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Free_QueueColumn {
                get {
                    return this.columnFree_Queue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HV_Equiv_Gap_AcceptanceColumn {
                get {
                    return this.columnHV_Equiv_Gap_Acceptance;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HV_Equiv_AWSCColumn {
                get {
                    return this.columnHV_Equiv_AWSC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LT_Crit_GapColumn {
                get {
                    return this.columnLT_Crit_Gap;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Thru_Crit_GapColumn {
                get {
                    return this.columnThru_Crit_Gap;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RT_Crit_GapColumn {
                get {
                    return this.columnRT_Crit_Gap;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TOR_Crit_GapColumn {
                get {
                    return this.columnTOR_Crit_Gap;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Slip_Crit_GapColumn {
                get {
                    return this.columnSlip_Crit_Gap;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LT_Foll_HdwyColumn {
                get {
                    return this.columnLT_Foll_Hdwy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Thru_Foll_HdwyColumn {
                get {
                    return this.columnThru_Foll_Hdwy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RT_Foll_HdwyColumn {
                get {
                    return this.columnRT_Foll_Hdwy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TOR_Foll_HdwyColumn {
                get {
                    return this.columnTOR_Foll_Hdwy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Slip_Foll_HdwyColumn {
                get {
                    return this.columnSlip_Foll_Hdwy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LT_End_DeparturesColumn {
                get {
                    return this.columnLT_End_Departures;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RT_End_DeparturesColumn {
                get {
                    return this.columnRT_End_Departures;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TOR_End_DeparturesColumn {
                get {
                    return this.columnTOR_End_Departures;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Slip_End_DeparturesColumn {
                get {
                    return this.columnSlip_End_Departures;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Minimum_DeparturesColumn {
                get {
                    return this.columnMinimum_Departures;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LT_Perc_Exit_FlowColumn {
                get {
                    return this.columnLT_Perc_Exit_Flow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Thru_Perc_Exit_FlowColumn {
                get {
                    return this.columnThru_Perc_Exit_Flow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RT_Perc_Exit_FlowColumn {
                get {
                    return this.columnRT_Perc_Exit_Flow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TOR_Perc_Exit_FlowColumn {
                get {
                    return this.columnTOR_Perc_Exit_Flow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Slip_Perc_Exit_FlowColumn {
                get {
                    return this.columnSlip_Perc_Exit_Flow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Island_DiamColumn {
                get {
                    return this.columnIsland_Diam;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Circ_WidthColumn {
                get {
                    return this.columnCirc_Width;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Circ_LanesColumn {
                get {
                    return this.columnCirc_Lanes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Extra_BunchingColumn {
                get {
                    return this.columnExtra_Bunching;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Rou_EnvironmentColumn {
                get {
                    return this.columnRou_Environment;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Rou_Entry_Circ_AdjColumn {
                get {
                    return this.columnRou_Entry_Circ_Adj;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Rou_Max_Neg_SpeedColumn {
                get {
                    return this.columnRou_Max_Neg_Speed;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Start_Loss_VehColumn {
                get {
                    return this.columnStart_Loss_Veh;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Start_Loss_PedColumn {
                get {
                    return this.columnStart_Loss_Ped;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Min_Disp_Green_SpecifiedColumn {
                get {
                    return this.columnMin_Disp_Green_Specified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Max_Disp_Green_SpecifiedColumn {
                get {
                    return this.columnMax_Disp_Green_Specified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Max_Disp_GreenColumn {
                get {
                    return this.columnMax_Disp_Green;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Act_Max_Green_MajorColumn {
                get {
                    return this.columnAct_Max_Green_Major;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Act_Max_Green_MinorColumn {
                get {
                    return this.columnAct_Max_Green_Minor;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Act_Gap_Setting_MajorColumn {
                get {
                    return this.columnAct_Gap_Setting_Major;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Act_Gap_Setting_MinorColumn {
                get {
                    return this.columnAct_Gap_Setting_Minor;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Act_Det_Zone_Len_MajorColumn {
                get {
                    return this.columnAct_Det_Zone_Len_Major;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Act_Det_Zone_Len_MinorColumn {
                get {
                    return this.columnAct_Det_Zone_Len_Minor;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Movement_TypeColumn {
                get {
                    return this.columnMovement_Type;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Non_ActuatedColumn {
                get {
                    return this.columnNon_Actuated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Turn_On_RedColumn {
                get {
                    return this.columnTurn_On_Red;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UndetectedColumn {
                get {
                    return this.columnUndetected;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Coordination_MethodColumn {
                get {
                    return this.columnCoordination_Method;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Arrival_TypeColumn {
                get {
                    return this.columnArrival_Type;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Perc_Arr_During_GrnColumn {
                get {
                    return this.columnPerc_Arr_During_Grn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Ped_Arriv_FlowColumn {
                get {
                    return this.columnPed_Arriv_Flow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Staged_Vols_TiedColumn {
                get {
                    return this.columnStaged_Vols_Tied;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mov_Const_Sat_FlowColumn {
                get {
                    return this.columnMov_Const_Sat_Flow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Ped_Sat_FlowColumn {
                get {
                    return this.columnPed_Sat_Flow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LV_Queue_SpaceColumn {
                get {
                    return this.columnLV_Queue_Space;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HV_Queue_SpaceColumn {
                get {
                    return this.columnHV_Queue_Space;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Ped_Queue_SpaceColumn {
                get {
                    return this.columnPed_Queue_Space;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Negn_Radius_SpecifiedColumn {
                get {
                    return this.columnNegn_Radius_Specified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Negn_RadiusColumn {
                get {
                    return this.columnNegn_Radius;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Negn_Speed_SpecifiedColumn {
                get {
                    return this.columnNegn_Speed_Specified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Negn_SpeedColumn {
                get {
                    return this.columnNegn_Speed;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Negn_Distance_SpecifiedColumn {
                get {
                    return this.columnNegn_Distance_Specified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Negn_DistanceColumn {
                get {
                    return this.columnNegn_Distance;
                }
            }
        }
    }
}

#pragma warning restore 1591
