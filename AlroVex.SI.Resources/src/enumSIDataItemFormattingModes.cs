namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Rounding modes for displayed values; the shown code gives no rule for how each one rounds.
    /// </summary>
    public enum enumSIDataItemFormattingModes
    {
        ActualPrecision,
        MinimumPrecision,
        MaximumPrecision,
        /// <summary>
        /// The item's display precision, without units (where units stand once in a column header).
        /// </summary>
        NoUnit,
    }
}
