using System.Windows;
using AlroVex.SI.Resources;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.TabItems
{
    /// <summary>
    /// Output tab of one movement display (one measure shown for every movement of the site); its
    /// tree item binds the display to MovementDisplayInfo.
    /// </summary>
    public partial class MovementDisplayTabItem : OutputsetBasedTabItem
    {
        public static readonly DependencyProperty MovementDisplayInfoProperty = DependencyProperty.Register(
            "MovementDisplayInfo", typeof(MovementDisplay), typeof(MovementDisplayTabItem), new UIPropertyMetadata(null));

        public MovementDisplay MovementDisplayInfo
        {
            get { return (MovementDisplay)GetValue(MovementDisplayInfoProperty); }
            set { SetValue(MovementDisplayInfoProperty, value); }
        }

        public MovementDisplayTabItem()
        {
            InitializeComponent();
        }
    }
}
