/*
 * Kinds of template, numbered 0 for Signals through 5 for Pedestrians.
 */
namespace AlroVex.SI.Resources
{
    public enum enumSITemplateTypes
    {
        Signals,
        Roundabout,
        SignControl,
        Merging,
        Freeway,
        Pedestrians,
    }
}
