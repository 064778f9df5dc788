namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Operating modes for commands
    /// </summary>
    enum enumSIApplyToModes
    {
        /// <summary>
        /// What a command applies to.
        /// </summary>
        Intersection, Leg, ApproachLanes, ExitLanes, Direction, Freeway, Sequence, Phase
    }
}
