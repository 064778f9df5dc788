/*
 * Extends the vehicle LTR selector so that clicking an element flips whether the pedestrian or
 * vehicle movement bound to it is opposing. Two dependency properties hold the opposing pedestrian
 * and vehicle collections. Each change goes from a static callback to an overridable instance
 * method, which does nothing in this class. The static constructor registers both properties and
 * points the default style key at this type, so WPF applies the style keyed by this type.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Selector for OpposingMovements (Opposing Traffic) 
    /// </summary>
    public class MovementOpposingSelector : MovementVehicleLTRSelector
    {
        /// <summary>
        /// Resources for the dependency properties. 
        /// </summary>
        public static readonly DependencyProperty MovementPedsOpposingProperty;
        /// <summary>
        /// Registered in the static constructor with a null default, in the same way as
        /// MovementPedsOpposingProperty.
        /// </summary>
        public static readonly DependencyProperty MovementVehiclesOpposingProperty;

        static MovementOpposingSelector()
        {
            // Dependency properties
            MovementPedsOpposingProperty = DependencyProperty.Register(
                "MovementPedsOpposing", typeof(IEnumerable), typeof(MovementOpposingSelector),
                new UIPropertyMetadata(null, new PropertyChangedCallback(MovementPedsOpposingPropertyChanged)));
            MovementVehiclesOpposingProperty = DependencyProperty.Register(
                "MovementVehiclesOpposing", typeof(IEnumerable), typeof(MovementOpposingSelector),
                new UIPropertyMetadata(null, new PropertyChangedCallback(MovementVehiclesOpposingPropertyChanged)));

            // Override the metadata of the DefaultStyleKey property.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MovementOpposingSelector),
                new FrameworkPropertyMetadata(typeof(MovementOpposingSelector)));
        }

        /// <summary>
        /// Requirement (done in the CLR wrapper for dependency properties)
        /// </summary>
        public IEnumerable MovementPedsOpposing
        {
            // The CLR wrappers only forward to GetValue and SetValue, so bindings and styles that
            // set the property directly never run code placed here.
            get { return (IEnumerable)GetValue(MovementPedsOpposingProperty); }
            set { SetValue(MovementPedsOpposingProperty, value); }
        }
        public IEnumerable MovementVehiclesOpposing
        {
            get { return (IEnumerable)GetValue(MovementVehiclesOpposingProperty); }
            set { SetValue(MovementVehiclesOpposingProperty, value); }
        }

        /// <summary>
        /// Static dependency property PropertyChangedCallback (not required in this case)
        /// </summary>
        private static void MovementPedsOpposingPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MovementOpposingSelector).MovementPedsOpposingPropertyChanged(args);
        }
        /// <summary>
        /// Casts the sender to this control and passes the change to the virtual instance handler,
        /// so subclasses react by overriding instead of registering again.
        /// </summary>
        private static void MovementVehiclesOpposingPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MovementOpposingSelector).MovementVehiclesOpposingPropertyChanged(args);
        }

        protected override void OnSelectorElementClicked(RoutedEventArgs e)
        {
            {
                // The base click handling runs before the bound object's flag is flipped.
                base.OnSelectorElementClicked(e);

                SelectorElement element = e.Source as SelectorElement;

                // The element's data context picks the case; any other type leaves nothing
                // toggled.
                if (element.DataContext is Opposingmovement_vehicle)
                {
                    var device = (element.DataContext as Opposingmovement_vehicle);
                    // Each click inverts the flag: false becomes true, and a second click returns
                    // it to false.
                    device.Opposing = !device.Opposing;
                }
                else if (element.DataContext is Opposingmovement_ped)
                {
                    var device = (element.DataContext as Opposingmovement_ped);
                    device.Opposing = !device.Opposing;
                }
            }
        }

        /// <summary>
        /// Virtual methods for the static dependency property PropertyChangedCallback methods
        /// </summary>
        /// <param name="args"></param>
        protected virtual void MovementPedsOpposingPropertyChanged(DependencyPropertyChangedEventArgs args) { }
        protected virtual void MovementVehiclesOpposingPropertyChanged(DependencyPropertyChangedEventArgs args) { }
    }
}
