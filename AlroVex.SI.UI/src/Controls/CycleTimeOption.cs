namespace AlroVex.SI.Localisation
{
    /// <summary>
    /// Values of Sequence.Cycle_time_optimisation that the metered roundabout dialog checks: a
    /// user-given cycle time with green times up to it, or user-given green (phase) times.
    /// </summary>
    public enum CycleTimeOption
    {
        MaxGreenTimesUserGivenCycleTime = 2,
        UserGivenGreenTimes = 3,
    }
}
