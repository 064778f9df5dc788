/*
 * Gives SiteBasedSelector two BitmapEffect dependency properties, one for slip movements and one
 * for continuous movements, and both default to null. A change to either one goes through a static
 * callback that casts the sender to this type and calls a protected virtual handler, which only
 * requests a redraw. The CLR properties are thin wrappers over GetValue and SetValue.
 */
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;

using System.Xml.Serialization;

using AlroVex.SI.Resources;
using AlroVex.SI.Data;


namespace AlroVex.SI.UI.Controls
{
    public class MovementVehicleLTRSelector : SiteBasedSelector
    {
        /// <summary>
        /// The callback is registered with the property metadata, so it runs for changes made by
        /// styles and bindings as well as for changes made through the SlipMovementBitmapEffect
        /// setter.
        /// </summary>
        public static readonly DependencyProperty SlipMovementBitmapEffectProperty =
        DependencyProperty.Register(
        "SlipMovementBitmapEffect",
        typeof(BitmapEffect),
        typeof(MovementVehicleLTRSelector),
        new UIPropertyMetadata(null,
              new PropertyChangedCallback(SlipMovementBitmapEffectPropertyChanged)));

        private static void SlipMovementBitmapEffectPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MovementVehicleLTRSelector).SlipMovementBitmapEffectPropertyChanged(args);
        }

        public static readonly DependencyProperty ContinuousMovementBitmapEffectProperty =
        DependencyProperty.Register(
        "ContinuousMovementBitmapEffect",
        typeof(BitmapEffect),
        typeof(MovementVehicleLTRSelector),
        new UIPropertyMetadata(null,
              new PropertyChangedCallback(ContinuousMovementBitmapEffectPropertyChanged)));

        private static void ContinuousMovementBitmapEffectPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MovementVehicleLTRSelector).ContinuousMovementBitmapEffectPropertyChanged(args);
        }

        /// <summary>
        /// Redirects default style lookup to a theme style keyed by this type.
        /// </summary>
        static MovementVehicleLTRSelector()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MovementVehicleLTRSelector), new FrameworkPropertyMetadata(typeof(MovementVehicleLTRSelector)));
        }

        /// <summary>
        /// Subclasses may override this handler to react further, and calling the base keeps the
        /// InvalidateVisual step.
        /// </summary>
        protected virtual void SlipMovementBitmapEffectPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            this.InvalidateVisual();
        }

        protected virtual void ContinuousMovementBitmapEffectPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            this.InvalidateVisual();
        }

        public BitmapEffect SlipMovementBitmapEffect
        {
            get { return (BitmapEffect)this.GetValue(MovementVehicleLTRSelector.SlipMovementBitmapEffectProperty); }
            set { this.SetValue(MovementVehicleLTRSelector.SlipMovementBitmapEffectProperty, value); }
        }

        /// <summary>
        /// This class never reads these values, and the invalidation only asks WPF to run the
        /// render pass again.
        /// </summary>
        public BitmapEffect ContinuousMovementBitmapEffect
        {
            get { return (BitmapEffect)this.GetValue(MovementVehicleLTRSelector.ContinuousMovementBitmapEffectProperty); }
            set { this.SetValue(MovementVehicleLTRSelector.ContinuousMovementBitmapEffectProperty, value); }
        }
    }
}
