/*
 * Model settings of a site: integer method and target codes, roundabout capacity and method codes,
 * and NCHRP options made of an include flag and two float factors.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    [Guid("679F94BD-DEE2-48ee-B21E-29CBC5583C77")]
    public interface ISIAPIModelSetting
    {
        ISIAPISite Site { get; }

        int LOS_Method { get; set; }

        int LOS_Target { get; set; }

        int Performance_Measure { get; set; }

        int Percentile_Queue { get; set; }

        int Hours_per_Year { get; set; }

        int Gap_Acceptance_HVMethod  { get; set; }

        int Gap_Acceptance_Capacity { get; set; }

        /// <summary>
        /// The Rou_ and NCHRP_ members come from nested setting objects; SIAPIModelSetting returns
        /// 0 or false for them when those objects are absent.
        /// </summary>
        int Rou_Capacity_Model
        { get; set; }

        int Rou_LOS_Method
        { get; set; }

        bool NCHRP_Include_OD_Effects
        { get; set; }

        float NCHRP_Factor_Param_A
        { get; set; }

        float NCHRP_Factor_Param_B
        { get; set; }
    }
}
