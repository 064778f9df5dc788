using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AlroVex.SI.Data;
using AlroVex.SI.UI;
using AlroVex.SI.UI.Classes;

namespace AlroVex.SI.UI.Controls {
    /// <summary>
    /// Selector for the vehicle and pedestrian movements of a phase.
    /// </summary>
	public class PhaseSelector : MovementVehicleLTRSelector {
        /// <summary>
        /// Identifies the Phase dependency property.
        /// </summary>
        public static readonly DependencyProperty PhaseProperty =
            DependencyProperty.Register("Phase", typeof(Phase), typeof(PhaseSelector),
                new UIPropertyMetadata(null, new PropertyChangedCallback(PhasePropertyChanged)));

        /// <summary>
        /// Initializes the PhaseSelector class.
        /// </summary>
        static PhaseSelector() {
            // Points the default style key at PhaseSelector, so a theme style for this type is
            // used instead of the base selector's.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(PhaseSelector),
                new FrameworkPropertyMetadata(typeof(PhaseSelector)));
        }

        /// <summary>
        /// Used by WPF for change notification.
        /// </summary>
        private static void PhasePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args) {
            (obj as PhaseSelector).PhasePropertyChanged(args);
        }

        /// <summary>
        /// Gets or sets the value of the dependency property that is mapped to this property.
        /// </summary>
        public Phase Phase {
            get { return (Phase)GetValue(PhaseProperty); }
            set { SetValue(PhaseProperty, value); }
        }

		/// <summary>
		/// Detects controls that are pedestrian movement detectors, and treats them differently (so they
		/// show their required phases).
		/// </summary>
		public HitTestResultBehavior HitTestPedMovementDetector(HitTestResult result) {
			// Maps the hit visual to its selector element, so hits on inner parts of a pedestrian
			// movement still count.
			DependencyObject resultHitTestElementDO = GetSelectorElementParent(result.VisualHit);
			
			if (resultHitTestElementDO is PhasemovementPed) { // Pedestrian movement seen
				PhasemovementPed ControlInEditMode = (resultHitTestElementDO as PhasemovementPed);
				// Zero delay makes the tooltip appear as soon as the cursor is over a pedestrian
				// movement.
				ToolTipService.SetInitialShowDelay(this, 0);
				this.ToolTip = ControlInEditMode.ToolTip;
				ToolTipService.SetIsEnabled(this, true);
				// Stop ends the hit test at the first pedestrian movement. Continue keeps
				// searching, so the tooltip is only disabled until a later hit enables it again.
				return HitTestResultBehavior.Stop;
			} else { // No pedestrian movement present, so don't show pop-up
				ToolTipService.SetIsEnabled(this, false);	
				this.ToolTip = null;
				return HitTestResultBehavior.Continue;
			}
		}

        /// <summary>
        /// Indicates that the Phase dependency property has changed.
        /// </summary>
        protected virtual void PhasePropertyChanged(DependencyPropertyChangedEventArgs args) {
            // Only a redraw happens here; no state is copied from the phase.
            this.InvalidateVisual();
        }

        /// <summary>
        /// Toggles the clicked movement or the dummy phase setting.
        /// </summary>
        protected override void OnSelectorElementClicked(RoutedEventArgs e) {
            // The base handling runs before the toggle.
            base.OnSelectorElementClicked(e);
			SelectorElement Source = e.Source as SelectorElement;
			// The DataContext decides what is toggled: a vehicle movement, a pedestrian movement,
			// or the phase's dummy setting when the context is the selector itself.
			if (Source.DataContext is Phasemovement_vehicle) {
				Phasemovement_vehicle ClickedMovementVehicle = Source.DataContext as Phasemovement_vehicle;
				ClickedMovementVehicle.Running = !ClickedMovementVehicle.Running;

				// Invalidate IsOpposed for all other PhaseVehMovements
				foreach (Phasemovement_vehicle pmv in ClickedMovementVehicle.Phase.Phasemovement_vehicles_exists) {
					// Toggling one movement can change opposition for all the others, so every
					// existing vehicle movement in the phase is invalidated, including the clicked
					// one.
					pmv.InvalidateIsOpposed();
				}
			} else if (Source.DataContext is Phasemovement_ped) {
				Phasemovement_ped ClickedMovementPed = Source.DataContext as Phasemovement_ped;
				ClickedMovementPed.Running = !ClickedMovementPed.Running;
			} else if (Source.DataContext is PhaseSelector) {
				Phase clickedPhase = (Source.DataContext as PhaseSelector).Phase;
				clickedPhase.Has_dummy = !clickedPhase.Has_dummy; // Toggle selector
			}
        }

        /// <summary>
        /// Raises the MouseMove routed event by performing a HitTest to detect pedestrian movement selector elements and change
        /// tooltips accordingly.
        /// </summary>
        protected override void OnMouseMove(System.Windows.Input.MouseEventArgs e) {
            base.OnMouseMove(e);
            Point pt = e.GetPosition(this);
			// Runs a hit test on every mouse move. The callback above sets or clears the tooltip.
			VisualTreeHelper.HitTest(this, null, HitTestPedMovementDetector, new PointHitTestParameters(pt));
        }
    }
}//::EOF
