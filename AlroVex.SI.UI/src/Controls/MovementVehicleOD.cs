using System.Windows;

namespace AlroVex.SI.UI.Controls
{
	/// <summary>
	/// Movement selector element showing a vehicle origin-destination movement.
	/// </summary>
	public class MovementVehicleOD : MovementSelectorElement
	{
		#region Dependency properties

		/// <summary>
		/// Exposes LocalDestination as a dependency property so the UI's state is 
		/// bound to and synchronized with the underlying diagram's model.
		/// </summary>
		public static readonly DependencyProperty LocalDestinationProperty =
			DependencyProperty.Register("LocalDestination", typeof(int), typeof(MovementVehicleOD),
				new UIPropertyMetadata((int) 0, LocalDestinationPropertyChanged));

		/// <summary>
		/// Exposes DriveOnLeft as a dependency property so the UI's state is 
		/// bound to and synchronized with the underlying diagram's model.
		/// </summary>
		public static readonly DependencyProperty DriveOnLeftProperty =
			DependencyProperty.Register("DriveOnLeft", typeof(bool), typeof(MovementVehicleOD),
				new UIPropertyMetadata(true, DriveOnLeftPropertyChanged));

		#endregion Dependency properties
		#region Constructors

		/// <summary>
		/// Static constructor to initialise default style key
		/// </summary>
		static MovementVehicleOD()
		{
			// Makes the control look up its template under its own type key rather than the base
			// element's key.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(MovementVehicleOD), new FrameworkPropertyMetadata(typeof(MovementVehicleOD)));
		}

		/// <summary>
		/// The registration names this class as owner, so obj is always a MovementVehicleOD here.
		/// The instance hook is virtual so derived elements can react beyond a redraw.
		/// </summary>
		private static void DriveOnLeftPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			MovementVehicleOD element = obj as MovementVehicleOD;
			element.DriveOnLeftPropertyChanged(args);
		}

		private static void LocalDestinationPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			MovementVehicleOD element = obj as MovementVehicleOD;
			element.LocalDestinationPropertyChanged(args);
		}

		#endregion Constructors

		#region Virtual Methods - hooks for derived classes to do bespoke

		/// <summary>
		/// Redraws because the drawn movement depends on the destination. Overrides that do not
		/// call base lose the redraw.
		/// </summary>
		protected virtual void LocalDestinationPropertyChanged(DependencyPropertyChangedEventArgs args)
		{
			InvalidateVisual();
		}

		/// <summary>
		/// Drawing side flips between left and right hand traffic, so the element must be
		/// repainted.
		/// </summary>
		protected virtual void DriveOnLeftPropertyChanged(DependencyPropertyChangedEventArgs args)
		{
			InvalidateVisual();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Defaults to 0.
		/// </summary>
		public int	LocalDestination
		{
			get { return (int)GetValue(LocalDestinationProperty); }
			set { SetValue(LocalDestinationProperty, value); }
		}

		/// <summary>
		/// Defaults to true, so a new element draws for left hand traffic until bound.
		/// </summary>
		public bool	DriveOnLeft
		{
			get { return (bool)GetValue(DriveOnLeftProperty); }
			set { SetValue(DriveOnLeftProperty, value); }
		}
		#endregion Properties
	}
}
