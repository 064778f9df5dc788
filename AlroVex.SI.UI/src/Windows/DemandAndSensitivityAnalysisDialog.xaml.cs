using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// The site's analysis method (a single set of input data, or a sensitivity, design life or
    /// flow scale analysis) with the data of the chosen method.
    /// </summary>
    public partial class DemandAndSensitivityAnalysisDialog : MasterSiteBasedDialog
    {
        public DemandAndSensitivityAnalysisDialog()
        {
            InitializeComponent();
        }

        protected override bool DoValidateChanges()
        {
            return !HasInputError(this);
        }
    }
}
