namespace AlroVex.SI.Resources
{
    /// <summary>
    /// The kinds a user picks for a site added to the templates. The dialog stores the position of the
    /// chosen kind as Repository_site.Type, which the template galleries read as enumSITemplateTypes,
    /// so the first three stand in the same order as Signals, Roundabout and SignControl there.
    /// </summary>
    public enum enumTemplateTypes
    {
        SignalisedIntersections,
        RoundaboutIntersections,
        PriorityIntersections,
        CustomIntersections,
        UserIntersections,
    }
}
