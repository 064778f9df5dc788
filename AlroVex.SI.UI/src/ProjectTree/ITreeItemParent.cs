using System.Windows;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.Resources;
using Syncfusion.Windows.Tools.Controls;

namespace AlroVex.SI.UI.ProjectTree
{
    /// <summary>
    /// Interface declaration for classes that create child tree items
    /// </summary>
    interface ITreeItemParent
    {
        /// <summary>
        /// Method to create the child tree items
        /// </summary>
        void CreateChildTreeItems();
    }
}
