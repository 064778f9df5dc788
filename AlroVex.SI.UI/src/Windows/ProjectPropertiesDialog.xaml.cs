using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// The project's own data: its name, which a save sets to the file name again.
    /// </summary>
    public partial class ProjectPropertiesDialog : MasterProjectBasedDialog
    {
        public ProjectPropertiesDialog()
        {
            InitializeComponent();
        }
    }
}
