/*
 * Lists the quantities that can be plotted as graph series, numbered from zero in declaration
 * order.
 */
namespace AlroVex.SI.Resources
{
    public enum enumSIResourcesGraphSeriesProperites
    {
        DemandFlow_Total,
        Capacity_TotalEffective,
        DegreeOfSaturation,
        PracticalSpareCapacity,
        Delay_Average,
        /// <summary>
        /// NOTUSED holds value 5, so StopRate and every later member keeps its number.
        /// </summary>
        NOTUSED,
        StopRate,
        Queue_Percentile_WorstLane,
        PerformanceIndex,
        TravelSpeed,
        CycleTime,
        Fuel_Total,
        HC_Total,
        NOx_Total,
        CO_Total,
        CO2_Total,
        Cost_Total,
        Delay_WorstMovement,
        PercQueueVsPhaseTime,
        AverageSpeedVsPhaseTime,
        FuelVsPhaseTime,
        CostVsPhaseTime,
    }
}
