/*
 * Adds four dependency properties to MovementSelectorElement: two integers, TurnDesignation and
 * MovementType, and two BitmapEffect values for slip and continuous lanes. Each one follows the
 * same pattern. A static registration carries a change callback, a static forwarder casts the
 * sender and calls a protected virtual handler, and a CLR wrapper sits over GetValue and SetValue.
 * Every handler only invalidates the visual, so any change makes WPF render the element again, and
 * nothing in this class reads the values itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;

using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Controls
{
    public class MovementVehicleLTR : MovementSelectorElement
    {
        /// <summary>
        /// Defaults to 0, and change callbacks do not fire for the default, so a control that keeps
        /// 0 never runs the handler.
        /// </summary>
        public static readonly DependencyProperty TurnDesignationProperty =
        DependencyProperty.Register(
        "TurnDesignation",
        typeof(int),
        typeof(MovementVehicleLTR),
        new UIPropertyMetadata(0,
              new PropertyChangedCallback(TurnDesignationPropertyChanged)));

        private static void TurnDesignationPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MovementVehicleLTR).TurnDesignationPropertyChanged(args);
        }

        /// <summary>
        /// Registered the same way as TurnDesignation, with its own callback and a default of 0.
        /// </summary>
        public static readonly DependencyProperty MovementTypeProperty =
        DependencyProperty.Register(
        "MovementType",
        typeof(int),
        typeof(MovementVehicleLTR),
        new UIPropertyMetadata(0,
              new PropertyChangedCallback(MovementTypePropertyChanged)));

        private static void MovementTypePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MovementVehicleLTR).MovementTypePropertyChanged(args);
        }

        /// <summary>
        /// Defaults to null, so no effect is set until a style, binding or caller supplies one.
        /// </summary>
        public static readonly DependencyProperty SlipLaneBitmapEffectProperty =
        DependencyProperty.Register(
        "SlipLaneBitmapEffect",
        typeof(BitmapEffect),
        typeof(MovementVehicleLTR),
        new UIPropertyMetadata(null,
              new PropertyChangedCallback(SlipLaneBitmapEffectPropertyChanged)));

        private static void SlipLaneBitmapEffectPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MovementVehicleLTR).SlipLaneBitmapEffectPropertyChanged(args);
        }

        public static readonly DependencyProperty ContinuousLaneBitmapEffectProperty =
        DependencyProperty.Register(
        "ContinuousLaneBitmapEffect",
        typeof(BitmapEffect),
        typeof(MovementVehicleLTR),
        new UIPropertyMetadata(null,
              new PropertyChangedCallback(ContinuousLaneBitmapEffectPropertyChanged)));

        private static void ContinuousLaneBitmapEffectPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MovementVehicleLTR).ContinuousLaneBitmapEffectPropertyChanged(args);
        }

       /// <summary>
       /// Makes WPF look up the default style keyed by MovementVehicleLTR instead of reusing the
       /// style of MovementSelectorElement.
       /// </summary>
       static MovementVehicleLTR()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MovementVehicleLTR), new FrameworkPropertyMetadata(typeof(MovementVehicleLTR)));
        }

        /// <summary>
        /// Subclasses can override this handler, but an override that skips the base call loses the
        /// redraw.
        /// </summary>
        protected virtual void TurnDesignationPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            this.InvalidateVisual();
        }

        protected virtual void MovementTypePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            this.InvalidateVisual();
        }

        protected virtual void SlipLaneBitmapEffectPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            this.InvalidateVisual();
        }

        protected virtual void ContinuousLaneBitmapEffectPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            this.InvalidateVisual();
        }

        /// <summary>
        /// The CLR wrappers go straight to GetValue and SetValue, so bindings and styles that set
        /// the dependency property bypass these accessors and still reach the change callbacks.
        /// </summary>
        public int TurnDesignation
        {
            get { return (int)this.GetValue(MovementVehicleLTR.TurnDesignationProperty); }
            set { this.SetValue(MovementVehicleLTR.TurnDesignationProperty, value); }
        }

        public int MovementType
        {
            get { return (int)this.GetValue(MovementVehicleLTR.MovementTypeProperty); }
            set { this.SetValue(MovementVehicleLTR.MovementTypeProperty, value); }
        }

        public BitmapEffect SlipLaneBitmapEffect
        {
            get { return (BitmapEffect)this.GetValue(MovementVehicleLTR.SlipLaneBitmapEffectProperty); }
            set { this.SetValue(MovementVehicleLTR.SlipLaneBitmapEffectProperty, value); }
        }

        public BitmapEffect ContinuousLaneBitmapEffect
        {
            get { return (BitmapEffect)this.GetValue(MovementVehicleLTR.ContinuousLaneBitmapEffectProperty); }
            set { this.SetValue(MovementVehicleLTR.ContinuousLaneBitmapEffectProperty, value); }
        }
    }
}
