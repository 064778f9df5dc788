/*
 * Lists the per-movement measures that can be displayed, numbered from zero in declaration order.
 */
namespace AlroVex.SI.Resources
{
    public enum enumSIResourcesMovementDisplays
    {
        DegreeOfSaturation,
        PracticalSpareCapacity,
        Capacity,
        ControlDelay,
        /// <summary>
        /// NOTUSED takes value 4, and removing it would shift GeometricDelay and all later values
        /// down by one.
        /// </summary>
        NOTUSED,
        GeometricDelay,
        LOS,
        Queue,
        QueueDistance,
        QueueStorageRatio,
        ProportionQueued,
        StopRate,
        TotalStops,
        CruiseSpeed,
        RunningSpeed,
        TravelSpeed,
        TravelTime,
        OperatingCost,
        FuelConsumption,
        CO2,
        CO,
        HC,
        NOX,
    }
}
