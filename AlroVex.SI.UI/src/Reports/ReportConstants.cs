namespace AlroVex.SI.UI.Reports
{
    /// <summary>
    /// The value of Movement_vehicle_ltr.Type that the movement summary tests for.
    /// </summary>
    internal static class Constants
    {
        internal enum enumMovementType_Vehicle
        {
            /// <summary>
            /// A movement on a slip lane, which bypasses a roundabout.
            /// </summary>
            Bypass = 1,
        }
    }

    /// <summary>
    /// Lane approach types (Lane_approach.Type) beyond those of enumSILaneTypes (0 to 4) for
    /// which the roundabout metering analysis shows no values: a pedestrian lane.
    /// </summary>
    internal static class AppLaneType
    {
        public const int Pedestrian = 5;
    }

    /// <summary>
    /// Lane approach types (Lane_approach.Type) beyond those of enumSILaneTypes for which the lane
    /// summary shows no level of service: a lane of the metered approach.
    /// </summary>
    internal enum enumApproachTypeLocations
    {
        Metered = 6,
    }
}
