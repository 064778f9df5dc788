// Stand-in for the vendor's folder browser dialog (Syncfusion.Tools.WPF): a WPF common dialog that
// hands on to the Windows Forms folder browser of the .NET Framework.

using System;

namespace Syncfusion.Windows.Tools
{
    /// <summary>
    /// Lets the user pick a folder; ShowDialog() is true when one was picked, and SelectedDirectory
    /// is its path.
    /// </summary>
    public class FolderBrowser : Microsoft.Win32.CommonDialog
    {
        public FolderBrowser()
        {
            Reset();
        }

        public bool ShowNewFolderButton { get; set; }

        public string DialogTitle { get; set; }

        public string SelectedDirectory { get; set; }

        public override void Reset()
        {
            ShowNewFolderButton = true;
            DialogTitle = string.Empty;
            SelectedDirectory = string.Empty;
        }

        protected override bool RunDialog(IntPtr hwndOwner)
        {
            using (System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                dialog.ShowNewFolderButton = ShowNewFolderButton;
                dialog.Description = DialogTitle;
                dialog.SelectedPath = SelectedDirectory;
                if (dialog.ShowDialog(new OwnerWindow(hwndOwner)) != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
                SelectedDirectory = dialog.SelectedPath;
                return true;
            }
        }

        private class OwnerWindow : System.Windows.Forms.IWin32Window
        {
            public OwnerWindow(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; private set; }
        }
    }
}
