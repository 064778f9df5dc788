namespace AlroVex.SI.Convert.SI3X.Datasets {
    using System.Data;
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ModelData : DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblDefaultsIntersectionTypeSpecificDataTable : TypedTableBase<tblDefaultsIntersectionTypeSpecificRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Stop_SpeedColumn {
                get {
                    return this.columnStop_Speed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Frwy_SpeedColumn {
                get {
                    return this.columnFrwy_Speed;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Frwy_Lane_WidthColumn {
                get {
                    return this.columnFrwy_Lane_Width;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Freeway_Basic_Sat_FlowColumn {
                get {
                    return this.columnFreeway_Basic_Sat_Flow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Freeway_GradeColumn {
                get {
                    return this.columnFreeway_Grade;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Freeway_Util_SpecifiedColumn {
                get {
                    return this.columnFreeway_Util_Specified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Freeway_UtilColumn {
                get {
                    return this.columnFreeway_Util;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Median_WidthColumn {
                get {
                    return this.columnMedian_Width;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Yellow_TimeColumn {
                get {
                    return this.columnYellow_Time;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn All_Red_TimeColumn {
                get {
                    return this.columnAll_Red_Time;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Extra_Start_LossColumn {
                get {
                    return this.columnExtra_Start_Loss;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn End_Gain_VehColumn {
                get {
                    return this.columnEnd_Gain_Veh;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn End_Gain_PedColumn {
                get {
                    return this.columnEnd_Gain_Ped;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Min_Disp_Green_VehColumn {
                get {
                    return this.columnMin_Disp_Green_Veh;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Min_Disp_Green_PedColumn {
                get {
                    return this.columnMin_Disp_Green_Ped;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Downst_Distance_SpecifiedColumn {
                get {
                    return this.columnDownst_Distance_Specified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Downst_Distance_VehColumn {
                get {
                    return this.columnDownst_Distance_Veh;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Downst_Distance_PedColumn {
                get {
                    return this.columnDownst_Distance_Ped;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Freeway_No_Appr_LanesColumn {
                get {
                    return this.columnFreeway_No_Appr_Lanes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Freeway_No_Exit_LanesColumn {
                get {
                    return this.columnFreeway_No_Exit_Lanes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Rou_Urban_CompactColumn {
                get {
                    return this.columnRou_Urban_Compact;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Rou_Equal_Capacity_MethodColumn {
                get {
                    return this.columnRou_Equal_Capacity_Method;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Rou_FHWA_Approach_Half_WidthColumn {
                get {
                    return this.columnRou_FHWA_Approach_Half_Width;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Rou_FHWA_Flare_LengthColumn {
                get {
                    return this.columnRou_FHWA_Flare_Length;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Rou_FHWA_Entry_Radius_UserColumn {
                get {
                    return this.columnRou_FHWA_Entry_Radius_User;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Rou_FHWA_Entry_AngleColumn {
                get {
                    return this.columnRou_FHWA_Entry_Angle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Rou_FHWA_Entry_RadiusColumn {
                get {
                    return this.columnRou_FHWA_Entry_Radius;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Turn_AdjustmentColumn {
                get {
                    return this.columnTurn_Adjustment;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Turn_RadiusColumn {
                get {
                    return this.columnTurn_Radius;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Min_Disp_Green_Specified_DummyColumn {
                get {
                    return this.columnMin_Disp_Green_Specified_Dummy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Min_Disp_Green_DummyColumn {
                get {
                    return this.columnMin_Disp_Green_Dummy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Max_Disp_Green_Specified_DummyColumn {
                get {
                    return this.columnMax_Disp_Green_Specified_Dummy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Max_Disp_Green_DummyColumn {
                get {
                    return this.columnMax_Disp_Green_Dummy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Negn_Radius_OptionColumn {
                get {
                    return this.columnNegn_Radius_Option;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Major_Crit_GapColumn {
                get {
                    return this.columnMajor_Crit_Gap;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Major_Foll_HdwyColumn {
                get {
                    return this.columnMajor_Foll_Hdwy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Major_Perc_Exit_FlowColumn {
                get {
                    return this.columnMajor_Perc_Exit_Flow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Alt_Model_Cap_Zero_FlowColumn {
                get {
                    return this.columnAlt_Model_Cap_Zero_Flow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Alt_Model_Cap_Zero_Flow_UserColumn {
                get {
                    return this.columnAlt_Model_Cap_Zero_Flow_User;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Rou_FHWA_Grade_SeparatedColumn {
                get {
                    return this.columnRou_FHWA_Grade_Separated;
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
            public tblDefaultsIntersectionTypeSpecificRow this[int index] {
                get {
                    return ((tblDefaultsIntersectionTypeSpecificRow)(this.Rows[index]));
                }
            }
            
            public event tblDefaultsIntersectionTypeSpecificRowChangeEventHandler tblDefaultsIntersectionTypeSpecificRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.az += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.az -= value;
                }
            }
            
            public event tblDefaultsIntersectionTypeSpecificRowChangeEventHandler tblDefaultsIntersectionTypeSpecificRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ba += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ba -= value;
                }
            }
            
            public event tblDefaultsIntersectionTypeSpecificRowChangeEventHandler tblDefaultsIntersectionTypeSpecificRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.bb += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.bb -= value;
                }
            }
            
            public event tblDefaultsIntersectionTypeSpecificRowChangeEventHandler tblDefaultsIntersectionTypeSpecificRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.bc += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.bc -= value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddtblDefaultsIntersectionTypeSpecificRow(tblDefaultsIntersectionTypeSpecificRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblDefaultsIntersectionTypeSpecificRow AddtblDefaultsIntersectionTypeSpecificRow(tblModelRow parenttblModelRowBytblModel_tblDefaultsIntersectionTypeSpecific, int intersectiontype, string Title, string Subtitle, string Intersec_ID, string Intersec_Description, short Signal_Control_Type, bool Override_Sat_Flow_Estim, short Cycle_Time_Option, int Cycle_Time, int Cycle_Rounding, int Cycle_Max, bool Var_Cycle_Lower_Specified, int Var_Cycle_Lower, int Var_Cycle_Upper, int Var_Cycle_Increment, bool Green_Split_Priority, int Phase_Time, int No_Appr_Lanes, int No_Exit_Lanes, short Ped_Crossing, bool Ped_Crossing_Dist_Specified, float Ped_Crossing_Dist, int Volume_Total_LV, int Volume_HV_veh, float Percent_HV, float Lane_Width, int Basic_Sat_Flow, float xp_1, float xp_Uninterrupted, float App_Dist_Veh, float App_Dist_Ped, float Speed_Veh, float Speed_Ped, float Crossing_Speed_Ped, bool Median_Exists, float Grade, bool Buses_Stopping_Specified, int Buses_Stopping, bool Parking_Man_Specified, int Parking_Man, bool SL_Green_Const, bool Lane_Util_Specified, float Lane_Util, int Lane_Length, int Free_Queue, float HV_Equiv_Gap_Acceptance, float HV_Equiv_AWSC, float LT_Crit_Gap, float Thru_Crit_Gap, float RT_Crit_Gap, float TOR_Crit_Gap, float Slip_Crit_Gap, float LT_Foll_Hdwy, float Thru_Foll_Hdwy, float RT_Foll_Hdwy, float TOR_Foll_Hdwy, float Slip_Foll_Hdwy, float LT_End_Departures, float RT_End_Departures, float TOR_End_Departures, float Slip_End_Departures, float Minimum_Departures, int LT_Perc_Exit_Flow, int Thru_Perc_Exit_Flow, int RT_Perc_Exit_Flow, int TOR_Perc_Exit_Flow, int Slip_Perc_Exit_Flow, float Island_Diam, float Circ_Width, int Circ_Lanes, float Extra_Bunching, float Rou_Environment, short Rou_Entry_Circ_Adj, float Rou_Max_Neg_Speed, int Start_Loss_Veh, int Start_Loss_Ped, bool Min_Disp_Green_Specified, bool Max_Disp_Green_Specified, int Max_Disp_Green, int Act_Max_Green_Major, int Act_Max_Green_Minor, float Act_Gap_Setting_Major, float Act_Gap_Setting_Minor, float Act_Det_Zone_Len_Major, float Act_Det_Zone_Len_Minor, short Movement_Type, bool Non_Actuated, bool Turn_On_Red, bool Undetected, short Coordination_Method, short Arrival_Type, float Perc_Arr_During_Grn, int Ped_Arriv_Flow, bool Staged_Vols_Tied, int Mov_Const_Sat_Flow, int Ped_Sat_Flow, float LV_Queue_Space, float HV_Queue_Space, float Ped_Queue_Space, bool Negn_Radius_Specified, float Negn_Radius, bool Negn_Speed_Specified, int Negn_Speed, bool Negn_Distance_Specified, float Negn_Distance, float Stop_Speed, float Frwy_Speed, float Frwy_Lane_Width, int Freeway_Basic_Sat_Flow, float Freeway_Grade, bool Freeway_Util_Specified, float Freeway_Util, float Median_Width, int Yellow_Time, int All_Red_Time, int Extra_Start_Loss, int End_Gain_Veh, int End_Gain_Ped, int Min_Disp_Green_Veh, int Min_Disp_Green_Ped, bool Downst_Distance_Specified, float Downst_Distance_Veh, float Downst_Distance_Ped, int Freeway_No_Appr_Lanes, int Freeway_No_Exit_Lanes, bool Rou_Urban_Compact, bool Rou_Equal_Capacity_Method, float Rou_FHWA_Approach_Half_Width, float Rou_FHWA_Flare_Length, bool Rou_FHWA_Entry_Radius_User, float Rou_FHWA_Entry_Angle, float Rou_FHWA_Entry_Radius, short Turn_Adjustment, float Turn_Radius, bool Min_Disp_Green_Specified_Dummy, int Min_Disp_Green_Dummy, bool Max_Disp_Green_Specified_Dummy, int Max_Disp_Green_Dummy, int Negn_Radius_Option, float Major_Crit_Gap, float Major_Foll_Hdwy, int Major_Perc_Exit_Flow, float Alt_Model_Cap_Zero_Flow, bool Alt_Model_Cap_Zero_Flow_User, bool Rou_FHWA_Grade_Separated) {
                tblDefaultsIntersectionTypeSpecificRow rowtblDefaultsIntersectionTypeSpecificRow = ((tblDefaultsIntersectionTypeSpecificRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        null,
                        intersectiontype,
                        Title,
                        Subtitle,
                        Intersec_ID,
                        Intersec_Description,
                        Signal_Control_Type,
                        Override_Sat_Flow_Estim,
                        Cycle_Time_Option,
                        Cycle_Time,
                        Cycle_Rounding,
                        Cycle_Max,
                        Var_Cycle_Lower_Specified,
                        Var_Cycle_Lower,
                        Var_Cycle_Upper,
                        Var_Cycle_Increment,
                        Green_Split_Priority,
                        Phase_Time,
                        No_Appr_Lanes,
                        No_Exit_Lanes,
                        Ped_Crossing,
                        Ped_Crossing_Dist_Specified,
                        Ped_Crossing_Dist,
                        Volume_Total_LV,
                        Volume_HV_veh,
                        Percent_HV,
                        Lane_Width,
                        Basic_Sat_Flow,
                        xp_1,
                        xp_Uninterrupted,
                        App_Dist_Veh,
                        App_Dist_Ped,
                        Speed_Veh,
                        Speed_Ped,
                        Crossing_Speed_Ped,
                        Median_Exists,
                        Grade,
                        Buses_Stopping_Specified,
                        Buses_Stopping,
                        Parking_Man_Specified,
                        Parking_Man,
                        SL_Green_Const,
                        Lane_Util_Specified,
                        Lane_Util,
                        Lane_Length,
                        Free_Queue,
                        HV_Equiv_Gap_Acceptance,
                        HV_Equiv_AWSC,
                        LT_Crit_Gap,
                        Thru_Crit_Gap,
                        RT_Crit_Gap,
                        TOR_Crit_Gap,
                        Slip_Crit_Gap,
                        LT_Foll_Hdwy,
                        Thru_Foll_Hdwy,
                        RT_Foll_Hdwy,
                        TOR_Foll_Hdwy,
                        Slip_Foll_Hdwy,
                        LT_End_Departures,
                        RT_End_Departures,
                        TOR_End_Departures,
                        Slip_End_Departures,
                        Minimum_Departures,
                        LT_Perc_Exit_Flow,
                        Thru_Perc_Exit_Flow,
                        RT_Perc_Exit_Flow,
                        TOR_Perc_Exit_Flow,
                        Slip_Perc_Exit_Flow,
                        Island_Diam,
                        Circ_Width,
                        Circ_Lanes,
                        Extra_Bunching,
                        Rou_Environment,
                        Rou_Entry_Circ_Adj,
                        Rou_Max_Neg_Speed,
                        Start_Loss_Veh,
                        Start_Loss_Ped,
                        Min_Disp_Green_Specified,
                        Max_Disp_Green_Specified,
                        Max_Disp_Green,
                        Act_Max_Green_Major,
                        Act_Max_Green_Minor,
                        Act_Gap_Setting_Major,
                        Act_Gap_Setting_Minor,
                        Act_Det_Zone_Len_Major,
                        Act_Det_Zone_Len_Minor,
                        Movement_Type,
                        Non_Actuated,
                        Turn_On_Red,
                        Undetected,
                        Coordination_Method,
                        Arrival_Type,
                        Perc_Arr_During_Grn,
                        Ped_Arriv_Flow,
                        Staged_Vols_Tied,
                        Mov_Const_Sat_Flow,
                        Ped_Sat_Flow,
                        LV_Queue_Space,
                        HV_Queue_Space,
                        Ped_Queue_Space,
                        Negn_Radius_Specified,
                        Negn_Radius,
                        Negn_Speed_Specified,
                        Negn_Speed,
                        Negn_Distance_Specified,
                        Negn_Distance,
                        Stop_Speed,
                        Frwy_Speed,
                        Frwy_Lane_Width,
                        Freeway_Basic_Sat_Flow,
                        Freeway_Grade,
                        Freeway_Util_Specified,
                        Freeway_Util,
                        Median_Width,
                        Yellow_Time,
                        All_Red_Time,
                        Extra_Start_Loss,
                        End_Gain_Veh,
                        End_Gain_Ped,
                        Min_Disp_Green_Veh,
                        Min_Disp_Green_Ped,
                        Downst_Distance_Specified,
                        Downst_Distance_Veh,
                        Downst_Distance_Ped,
                        Freeway_No_Appr_Lanes,
                        Freeway_No_Exit_Lanes,
                        Rou_Urban_Compact,
                        Rou_Equal_Capacity_Method,
                        Rou_FHWA_Approach_Half_Width,
                        Rou_FHWA_Flare_Length,
                        Rou_FHWA_Entry_Radius_User,
                        Rou_FHWA_Entry_Angle,
                        Rou_FHWA_Entry_Radius,
                        Turn_Adjustment,
                        Turn_Radius,
                        Min_Disp_Green_Specified_Dummy,
                        Min_Disp_Green_Dummy,
                        Max_Disp_Green_Specified_Dummy,
                        Max_Disp_Green_Dummy,
                        Negn_Radius_Option,
                        Major_Crit_Gap,
                        Major_Foll_Hdwy,
                        Major_Perc_Exit_Flow,
                        Alt_Model_Cap_Zero_Flow,
                        Alt_Model_Cap_Zero_Flow_User,
                        Rou_FHWA_Grade_Separated};
                if ((parenttblModelRowBytblModel_tblDefaultsIntersectionTypeSpecific != null)) {
                    columnValuesArray[1] = parenttblModelRowBytblModel_tblDefaultsIntersectionTypeSpecific[0];
                }
                rowtblDefaultsIntersectionTypeSpecificRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowtblDefaultsIntersectionTypeSpecificRow);
                return rowtblDefaultsIntersectionTypeSpecificRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                tblDefaultsIntersectionTypeSpecificDataTable cln = ((tblDefaultsIntersectionTypeSpecificDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new tblDefaultsIntersectionTypeSpecificDataTable();
            }
        }
    }
}
