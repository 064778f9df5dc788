using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// The properties of the open project (enumDialogs.dlgProjectProperties). The caller sets
    /// Project and a MainWindow owner, whose project context the accept submits to.
    /// </summary>
    public partial class ProjectPropertiesDialog : MasterProjectBasedDialog
    {
        public ProjectPropertiesDialog()
        {
            InitializeComponent();
        }
    }
}
