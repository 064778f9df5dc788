/*
 * Adds a project tree entry whose header and icon come from application resources, and whose
 * CreateDialog builds a fresh demand and sensitivity analysis dialog.
 */
using System.Windows;
using System.Windows.Media;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.Windows;

namespace AlroVex.SI.UI.ProjectTree
{
    /// <summary>
    /// Project tree entry that opens the demand and sensitivity analysis dialog.
    /// </summary>
    internal class TreeItemDemandAndSensitivityAnalysisDialog : TreeItemDialogBase
    {
        public TreeItemDemandAndSensitivityAnalysisDialog()
        {
            // TryFindResource returns null rather than throwing for a missing key, and `as` yields
            // null for a resource of the wrong type, so the header and icon may end up null.
            Header = Application.Current.TryFindResource("dialogTitleDemandAndSensitivityAnalysis") as string;
            LeftImageSource = Application.Current.TryFindResource("imageModelSettingsDataInputIcon") as ImageSource;
        }

        public override MasterSiteBasedDialog CreateDialog()
        {
            // Each call builds a new dialog instance.
            return new DemandAndSensitivityAnalysisDialog();
        }
    }
}
