/*
 * Code-behind for a dialog built on MasterResourceBasedDialog, whose content comes from its XAML
 * markup.
 */
#region Using directives

using System.Windows;
using System.Windows.Controls;

using Syncfusion.Windows.Shared;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Tools;

using AlroVex.SI.UI.Controls;

#endregion

namespace AlroVex.SI.UI.Windows
{
    public partial class UserOptionsDialog : MasterResourceBasedDialog
    {
        #region Constructor
        public UserOptionsDialog()
        {
            // Builds the controls declared in the paired XAML; without this call the dialog shows
            // none of them.
            this.InitializeComponent();
        }
        #endregion
    }
}
