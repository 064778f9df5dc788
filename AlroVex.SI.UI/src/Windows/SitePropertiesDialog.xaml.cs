using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// Name, title, description, identifier and time basis of the current site.
    /// </summary>
    public partial class SitePropertiesDialog : MasterSiteBasedDialog
    {
        public SitePropertiesDialog()
        {
            InitializeComponent();
        }

        protected override bool DoValidateChanges()
        {
            return !HasInputError(this);
        }
    }
}
