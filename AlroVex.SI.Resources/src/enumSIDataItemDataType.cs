/*
 * Tags data items as Integer or floating-point; Float is another name for Floatingpoint.
 */
namespace AlroVex.SI.Resources
{
    public enum enumSIDataItemDataType
    {
        Integer,
        Floatingpoint,
        Float = Floatingpoint,
    }
}
