// Stand-in for the vendor's notify icon (Syncfusion.Tools.WPF): a plain WPF element that pops a
// balloon with an information or error mark and a text above itself for a given time.

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;

namespace Syncfusion
{
    public enum BalloonTipIcon
    {
        Info,
        Error
    }
}

namespace Syncfusion.Windows.Tools.Controls
{
    /// <summary>
    /// ShowBalloonTip(timeout) shows a balloon with the mark of BalloonTipIcon and BalloonTipText
    /// above this element for timeout milliseconds.
    /// </summary>
    public class NotifyIcon : FrameworkElement
    {
        /// <summary>
        /// The library's NotifyIcon puts an icon in the Windows notification area and shows its
        /// balloon there; this stub shows no icon and opens a Popup above this element instead.
        /// </summary>
        private readonly Popup _balloon = new Popup { Placement = PlacementMode.Top, StaysOpen = true };
        private readonly DispatcherTimer _timer = new DispatcherTimer();

        public NotifyIcon()
        {
            _balloon.PlacementTarget = this;
            _timer.Tick += (sender, e) =>
            {
                _timer.Stop();
                _balloon.IsOpen = false;
            };
        }

        public static readonly DependencyProperty BalloonTipTextProperty =
            DependencyProperty.Register("BalloonTipText", typeof(string), typeof(NotifyIcon), new PropertyMetadata(null));

        public BalloonTipIcon BalloonTipIcon { get; set; }

        public string BalloonTipText
        {
            get { return (string)GetValue(BalloonTipTextProperty); }
            set { SetValue(BalloonTipTextProperty, value); }
        }

        public void ShowBalloonTip(int timeout)
        {
            bool error = BalloonTipIcon == BalloonTipIcon.Error;
            TextBlock mark = new TextBlock
            {
                Text = error ? "!" : "i",
                FontWeight = FontWeights.Bold,
                Foreground = Brushes.White,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };
            Border circle = new Border { Width = 20, Height = 20, CornerRadius = new CornerRadius(10), Background = error ? Brushes.Firebrick : Brushes.RoyalBlue, Child = mark };
            _balloon.Child = new Border
            {
                Background = SystemColors.InfoBrush,
                BorderBrush = SystemColors.WindowFrameBrush,
                BorderThickness = new Thickness(1),
                Padding = new Thickness(6),
                Child = new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Children = { circle, new TextBlock { Text = BalloonTipText, Margin = new Thickness(6, 0, 0, 0), VerticalAlignment = VerticalAlignment.Center } }
                }
            };
            _balloon.IsOpen = true;
            _timer.Stop();
            _timer.Interval = TimeSpan.FromMilliseconds(Math.Max(timeout, 0));
            _timer.Start();
        }
    }
}
