using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;

using AlroVex.SI.Data;

using ICSharpCode.SharpZipLib.Zip;
using params_i = System.Collections.Generic.Dictionary<string, string>;
using Tms = System.Timers;

using AlroVex.SI.Convert;

namespace AlroVex.SI.Convert.SI3X.Datasets
{
    public partial class ModelData
    {
        public partial class tblDefaultsNonIntTypeSpecificRow
        {
            [System.Diagnostics.DebuggerNonUserCode]
            public float Stop_Weight_Ped
            {
                get
                {
                    try
                    {
                        return (float)this[this.tabletblDefaultsNonIntTypeSpecific.Stop_Weight_PedColumn];
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column 'Stop_Weight_Ped' in table 'tblDefaultsNonIntTypeSpecific' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Stop_Weight_PedColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public float Queue_Weight_Ped
            {
                get
                {
                    try
                    {
                        return (float)this[this.tabletblDefaultsNonIntTypeSpecific.Queue_Weight_PedColumn];
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column 'Queue_Weight_Ped' in table 'tblDefaultsNonIntTypeSpecific' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tabletblDefaultsNonIntTypeSpecific.Queue_Weight_PedColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public float growthrateadjustment
            {
                get
                {
                    try
                    {
                        return (float)this[this.tabletblDefaultsNonIntTypeSpecific.growthrateadjustmentColumn];
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column 'growthrateadjustment' in table 'tblDefaultsNonIntTypeSpecific' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tabletblDefaultsNonIntTypeSpecific.growthrateadjustmentColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public ModelData.tblModelRow tblModelRow
            {
                get
                {
                    return (ModelData.tblModelRow)this.GetParentRow(this.Table.ParentRelations["tblModel_tblDefaultsNonIntTypeSpecific"]);
                }
                set
                {
                    this.SetParentRow(value, this.Table.ParentRelations["tblModel_tblDefaultsNonIntTypeSpecific"]);
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsparentmodelNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.parentmodelColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetparentmodelNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.parentmodelColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsStop_PenaltyNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Stop_PenaltyColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetStop_PenaltyNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Stop_PenaltyColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsPeak_Flow_PeriodNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Peak_Flow_PeriodColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetPeak_Flow_PeriodNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Peak_Flow_PeriodColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsFlow_ScaleNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Flow_ScaleColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetFlow_ScaleNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Flow_ScaleColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsHV_OptsNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.HV_OptsColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetHV_OptsNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.HV_OptsColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsPFFNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.PFFColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetPFFNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.PFFColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsApply_Flow_ScaleNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Apply_Flow_ScaleColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetApply_Flow_ScaleNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Apply_Flow_ScaleColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsDesign_Life_YearsNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Design_Life_YearsColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetDesign_Life_YearsNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Design_Life_YearsColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsDesign_Life_RateNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Design_Life_RateColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetDesign_Life_RateNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Design_Life_RateColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsDesign_Life_Growth_ModelNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Design_Life_Growth_ModelColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetDesign_Life_Growth_ModelNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Design_Life_Growth_ModelColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsLane_UtilNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Lane_UtilColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetLane_UtilNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Lane_UtilColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsLane_TypeNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Lane_TypeColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetLane_TypeNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Lane_TypeColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsShort_Lane_TypeNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Short_Lane_TypeColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetShort_Lane_TypeNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Short_Lane_TypeColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsDelay_WeightNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Delay_WeightColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetDelay_WeightNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Delay_WeightColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsStop_WeightNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Stop_WeightColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetStop_WeightNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Stop_WeightColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsQueue_WeightNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Queue_WeightColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetQueue_WeightNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Queue_WeightColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsTurn_Des_to_Exit_0Null()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_0Column);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetTurn_Des_to_Exit_0Null()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_0Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsTurn_Des_to_Exit_1Null()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_1Column);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetTurn_Des_to_Exit_1Null()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_1Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsTurn_Des_to_Exit_2Null()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_2Column);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetTurn_Des_to_Exit_2Null()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_2Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsTurn_Des_to_Exit_3Null()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_3Column);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetTurn_Des_to_Exit_3Null()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_3Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsTurn_Des_to_Exit_4Null()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_4Column);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetTurn_Des_to_Exit_4Null()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_4Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsTurn_Des_to_Exit_5Null()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_5Column);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetTurn_Des_to_Exit_5Null()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_5Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsTurn_Des_to_Exit_6Null()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_6Column);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetTurn_Des_to_Exit_6Null()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_6Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsTurn_Des_to_Exit_7Null()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_7Column);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetTurn_Des_to_Exit_7Null()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Turn_Des_to_Exit_7Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsMov_ID_Dummy1Null()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy1Column);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetMov_ID_Dummy1Null()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy1Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsMov_ID_Dummy2Null()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy2Column);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetMov_ID_Dummy2Null()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy2Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsMov_ID_Dummy3Null()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy3Column);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetMov_ID_Dummy3Null()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy3Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsMov_ID_Dummy4Null()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy4Column);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetMov_ID_Dummy4Null()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy4Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsMov_ID_Dummy5Null()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy5Column);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetMov_ID_Dummy5Null()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Mov_ID_Dummy5Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsStart_ApproachNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Start_ApproachColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetStart_ApproachNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Start_ApproachColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsAv_OccupancyNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Av_OccupancyColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetAv_OccupancyNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Av_OccupancyColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsPump_PriceNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Pump_PriceColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetPump_PriceNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Pump_PriceColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsFuel_Res_Cost_FactorNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Fuel_Res_Cost_FactorColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetFuel_Res_Cost_FactorNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Fuel_Res_Cost_FactorColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsRatio_Run_Fuel_CostNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Ratio_Run_Fuel_CostColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetRatio_Run_Fuel_CostNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Ratio_Run_Fuel_CostColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsAverage_IncomeNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Average_IncomeColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetAverage_IncomeNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Average_IncomeColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsTime_Value_FactorNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Time_Value_FactorColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetTime_Value_FactorNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Time_Value_FactorColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsLV_MassNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.LV_MassColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetLV_MassNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.LV_MassColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsHV_MassNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.HV_MassColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetHV_MassNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.HV_MassColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsMax_Power_LVNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Max_Power_LVColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetMax_Power_LVNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Max_Power_LVColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsMax_Power_HVNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Max_Power_HVColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetMax_Power_HVNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Max_Power_HVColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsProp_HV_DieselNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Prop_HV_DieselColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetProp_HV_DieselNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Prop_HV_DieselColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsCO2_Factor_LVNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.CO2_Factor_LVColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetCO2_Factor_LVNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.CO2_Factor_LVColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsCO2_Factor_HVNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.CO2_Factor_HVColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetCO2_Factor_HVNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.CO2_Factor_HVColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsCO2_Factor_DiesNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.CO2_Factor_DiesColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetCO2_Factor_DiesNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.CO2_Factor_DiesColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsHCM_Delay_FormulaNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.HCM_Delay_FormulaColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetHCM_Delay_FormulaNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.HCM_Delay_FormulaColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsHCM_Queue_FormulaNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.HCM_Queue_FormulaColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetHCM_Queue_FormulaNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.HCM_Queue_FormulaColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsUnit_Time_For_VolumesNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Unit_Time_For_VolumesColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetUnit_Time_For_VolumesNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Unit_Time_For_VolumesColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsDelay_Weight_PedNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Delay_Weight_PedColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetDelay_Weight_PedNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Delay_Weight_PedColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsStop_Weight_PedNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Stop_Weight_PedColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetStop_Weight_PedNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Stop_Weight_PedColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsQueue_Weight_PedNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.Queue_Weight_PedColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetQueue_Weight_PedNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.Queue_Weight_PedColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsgrowthrateadjustmentNull()
            {
                return this.IsNull(this.tabletblDefaultsNonIntTypeSpecific.growthrateadjustmentColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetgrowthrateadjustmentNull()
            {
                this[this.tabletblDefaultsNonIntTypeSpecific.growthrateadjustmentColumn] = System.Convert.DBNull;
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class tblDefaultsOtherRow : System.Data.DataRow
        {
            private ModelData.tblDefaultsOtherDataTable tabletblDefaultsOther;

            [System.Diagnostics.DebuggerNonUserCode]
            internal tblDefaultsOtherRow(System.Data.DataRowBuilder rb)
                : base(rb)
            {
                this.tabletblDefaultsOther = (ModelData.tblDefaultsOtherDataTable)this.Table;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public int ID
            {
                get
                {
                    return (int)this[this.tabletblDefaultsOther.IDColumn];
                }
                set
                {
                    this[this.tabletblDefaultsOther.IDColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public int parentmodel
            {
                get
                {
                    try
                    {
                        return (int)this[this.tabletblDefaultsOther.parentmodelColumn];
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column 'parentmodel' in table 'tblDefaultsOther' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tabletblDefaultsOther.parentmodelColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public int Ped_Walk_Time
            {
                get
                {
                    try
                    {
                        return (int)this[this.tabletblDefaultsOther.Ped_Walk_TimeColumn];
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column 'Ped_Walk_Time' in table 'tblDefaultsOther' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tabletblDefaultsOther.Ped_Walk_TimeColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public int Ped_Clear_Ovr
            {
                get
                {
                    try
                    {
                        return (int)this[this.tabletblDefaultsOther.Ped_Clear_OvrColumn];
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column 'Ped_Clear_Ovr' in table 'tblDefaultsOther' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tabletblDefaultsOther.Ped_Clear_OvrColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public int Min_Clear_Time
            {
                get
                {
                    try
                    {
                        return (int)this[this.tabletblDefaultsOther.Min_Clear_TimeColumn];
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column 'Min_Clear_Time' in table 'tblDefaultsOther' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tabletblDefaultsOther.Min_Clear_TimeColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public float Down_SL_Min_Len
            {
                get
                {
                    try
                    {
                        return (float)this[this.tabletblDefaultsOther.Down_SL_Min_LenColumn];
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column 'Down_SL_Min_Len' in table 'tblDefaultsOther' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tabletblDefaultsOther.Down_SL_Min_LenColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public int Down_SL_Full_Util
            {
                get
                {
                    try
                    {
                        return (int)this[this.tabletblDefaultsOther.Down_SL_Full_UtilColumn];
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column 'Down_SL_Full_Util' in table 'tblDefaultsOther' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tabletblDefaultsOther.Down_SL_Full_UtilColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public float Down_SL_Mod_Par
            {
                get
                {
                    try
                    {
                        return (float)this[this.tabletblDefaultsOther.Down_SL_Mod_ParColumn];
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column 'Down_SL_Mod_Par' in table 'tblDefaultsOther' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tabletblDefaultsOther.Down_SL_Mod_ParColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public int Down_SL_Rho_Min
            {
                get
                {
                    try
                    {
                        return (int)this[this.tabletblDefaultsOther.Down_SL_Rho_MinColumn];
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column 'Down_SL_Rho_Min' in table 'tblDefaultsOther' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tabletblDefaultsOther.Down_SL_Rho_MinColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public float Min_Crit_Gap_Single
            {
                get
                {
                    try
                    {
                        return (float)this[this.tabletblDefaultsOther.Min_Crit_Gap_SingleColumn];
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("The value for column 'Min_Crit_Gap_Single' in table 'tblDefaultsOther' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tabletblDefaultsOther.Min_Crit_Gap_SingleColumn] = value;
                }
            }
        }
    }
}
