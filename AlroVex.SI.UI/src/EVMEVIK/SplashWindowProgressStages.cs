using System.Windows;
using System.Windows.Ink;
using System.Windows.Automation;
using System.Windows.Media.Media3D;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using System.Windows.Media.Effects;
using System.Windows.Media.TextFormatting;
using System.Windows.Shell;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
namespace EVMEVIK { 
    /// <summary>
    /// Startup progress stages shown by the splash window
    /// </summary>
    public enum SplashWindowProgressStages {
        
        /// <summary>
        /// SplashShown
        /// </summary>
        SplashShown = 0,
        
        /// <summary>
        /// ResourcesLoaded
        /// </summary>
        ResourcesLoaded = 1,
        
        /// <summary>
        /// MainWindowCreated
        /// </summary>
        MainWindowCreated = 2,
        
        /// <summary>
        /// MainWindowShown
        /// </summary>
        MainWindowShown = 3,
    }
}
