using System.Windows;
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Selector over the items of one Site; the template reads the site for the drawing around
    /// the items (legs, orientation, drive side).
    /// </summary>
    public class SiteBasedSelector : Selector
    {
        public static readonly DependencyProperty SiteProperty =
            DependencyProperty.Register("Site", typeof(Site), typeof(SiteBasedSelector),
            new UIPropertyMetadata(null));

        static SiteBasedSelector()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SiteBasedSelector),
                new FrameworkPropertyMetadata(typeof(SiteBasedSelector)));
        }

        public Site Site
        {
            get { return (Site)GetValue(SiteProperty); }
            set { SetValue(SiteProperty, value); }
        }
    }
}
