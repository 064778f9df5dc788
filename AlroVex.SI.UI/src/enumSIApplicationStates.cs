/*
 * Values are implicit and run from zero in declared order, so ProjectClosing is 13.
 */
using System.Windows;
using System.Windows.Controls;
using AlroVex.SI.UI.Classes;
using System.Windows.Threading;
using AlroVex.SI.UI.Windows;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI
{
    /// <summary>
    /// Specify the global application state
    /// </summary>
    enum enumSIApplicationStates
    {
        /// <summary>
        /// Being 0, Ready is also the default value of this type.
        /// </summary>
        Ready,
        Processing,
        ProjectOpening,
        ProjectSaving,
        ProjectImporting,
        SiteConverting,
        ProjectCreating,
        SiteCreating,
        SiteCloning,
        SiteDeleting,
        SiteModifyingLegGeometry,
        ClosingDialog,
        GeneratingPrintPreview,
        ProjectClosing
    }
}
