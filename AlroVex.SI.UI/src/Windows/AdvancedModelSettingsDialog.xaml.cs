using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// The site's model settings: level of service, performance measure, queue percentile, gap
    /// acceptance and, for roundabouts, the capacity and other models that the analysis adds.
    /// </summary>
    public partial class AdvancedModelSettingsDialog : MasterSiteBasedDialog
    {
        public AdvancedModelSettingsDialog()
        {
            InitializeComponent();
        }

        protected override bool DoValidateChanges()
        {
            return !HasInputError(this);
        }
    }
}
