namespace AlroVex.SI.Data
{
    /// <summary>
    /// An input row whose named property can be copied to the matching rows of its whole site.
    /// </summary>
    public interface IApplyToIntersection
    {
        void ApplyToIntersection(string property);
    }

    /// <summary>
    /// An input row whose named property can be copied to the matching rows of its own leg.
    /// </summary>
    public interface IApplyToLeg
    {
        void ApplyToLeg(string property);
    }

    /// <summary>
    /// An input row whose named property can be copied to the matching rows of the same direction
    /// (approach or exit) of its leg.
    /// </summary>
    public interface IApplyToDirection
    {
        void ApplyToDirection(string property);
    }

    /// <summary>
    /// A sequence row whose named property can be copied to the matching rows of its own
    /// sequence.
    /// </summary>
    public interface IApplyToSequence
    {
        void ApplyToSequence(string property);
    }
}
