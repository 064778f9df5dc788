/*
 * Abstract selector base that adds a bindable Phase dependency property and redraws the control
 * whenever that phase changes, with an overridable hook for subclasses that need to react further.
 */
using System.Windows;

namespace AlroVex.SI.UI.Controls
{
    public abstract class PhaseBasedSelector : MovementVehicleLTRSelector
    {
        public static readonly DependencyProperty PhaseProperty = DependencyProperty.Register("Phase", typeof(Data.Phase), typeof(PhaseBasedSelector), new UIPropertyMetadata(null, PhasePropertyChanged));

        /// <summary>
        /// Static callback required by the dependency property system; it forwards the change to
        /// the instance hook of the object whose Phase changed.
        /// </summary>
        static void PhasePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as PhaseBasedSelector).PhasePropertyChanged(args);
        }

        public Data.Phase Phase
        {
            get { return (Data.Phase)GetValue(PhaseProperty); }
            set { SetValue(PhaseProperty, value); }
        }

        protected virtual void PhasePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            InvalidateVisual();
        }
    }
}
