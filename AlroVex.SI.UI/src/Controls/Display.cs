using System.Windows;
using System.Windows.Controls;
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Base of the site diagrams of the output and summary tabs; the template of each derived
    /// display draws the site.
    /// </summary>
    public class Display : Control
    {
        public static readonly DependencyProperty SiteProperty =
            DependencyProperty.Register("Site", typeof(Site), typeof(Display),
            new UIPropertyMetadata(null, new PropertyChangedCallback(SitePropertyChanged)));

        private static void SitePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as Display).SitePropertyChanged(args);
        }

        public Site Site
        {
            get { return (Site)GetValue(SiteProperty); }
            set { SetValue(SiteProperty, value); }
        }

        protected virtual void SitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
        }
    }
}
