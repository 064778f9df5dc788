using System.Windows.Controls;

namespace AlroVex.SI.UI
{
    /// <summary>
    /// Specify the enumeration of the tabs on the tabbed content manager
    /// </summary>
    public enum enumTabbedContent
    {
        /// <summary>
        /// Tabs in tabbed content: layout and input views first, then outputs.
        /// </summary>
        tabGeometryLayout,
        tabVolumeSummary,
        tabInputReport,
        tabDebugOutput,
        tabDetailedOutput,
        tabIntersectionSummary,
        tabMovementSummary,
        tabLaneSummary,
        tabPhasingSummary,
        tabGraph
    }
}
