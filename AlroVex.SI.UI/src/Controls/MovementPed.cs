using AlroVex.SI;
using AlroVex.SI.Data;
using System.Windows;

namespace AlroVex.SI.UI.Controls
{
	/// <summary>
	/// Canvas element for a pedestrian movement. Stage and MovementDisplayType are int dependency
	/// properties that default to 0, and changing either one repaints the element.
	/// </summary>
	public class MovementPed : MovementSelectorElement
	{
		#region FIELDS

		// *** START CACHED PROPERTIES ***
		// [GENERAL PED - STAGE] [PROPERTY STAGE]
		// [PED CYCLE - MOVEMENT DISPLAY TYPE] [PROPERTY MOVEMENT DISPLAY TYPE]
		public static readonly DependencyProperty StageProperty;
		public static readonly DependencyProperty MovementDisplayTypeProperty;

		// *** END CACHED PROPERTIES ***
		#endregion



		private static void StagePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			(obj as MovementPed).StagePropertyChanged(args);
		}
		private static void MovementDisplayTypePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			(obj as MovementPed).MovementDisplayTypePropertyChanged(args);
		}
		/// <summary>
		/// Derived types inherit this default style key, so each derived type must override it
		/// again to get its own theme style.
		/// </summary>
		static MovementPed()
		{

			// *** START CACHED PROPERTIES ***

			// [GENERAL PED - STAGE] [PROPERTY STAGE]
			StageProperty = DependencyProperty.Register("Stage", typeof(int), typeof(MovementPed), new UIPropertyMetadata(0, StagePropertyChanged));
			// [PED CYCLE - MOVEMENT DISPLAY TYPE] [PROPERTY MOVEMENT DISPLAY TYPE]
			MovementDisplayTypeProperty = DependencyProperty.Register("MovementDisplayType", typeof(int), typeof(MovementPed), new UIPropertyMetadata(0, MovementDisplayTypePropertyChanged));

			// *** END CACHED PROPERTIES ***

			DefaultStyleKeyProperty.OverrideMetadata(typeof(MovementPed),
					new FrameworkPropertyMetadata(typeof(MovementPed)));
		}

		/// <summary>
		/// Virtual so derived elements can do more on a change. An override should still repaint,
		/// because this is the only repaint these properties cause.
		/// </summary>
		protected virtual void StagePropertyChanged(DependencyPropertyChangedEventArgs args)
		{
			InvalidateVisual();
		}
		protected virtual void MovementDisplayTypePropertyChanged(DependencyPropertyChangedEventArgs args)
		{
			InvalidateVisual();
		}

		public int Stage
		{
			get
			{
				return (int)GetValue(StageProperty);
			}
			set
			{
				SetValue(StageProperty, value);
			}
		}
		public int MovementDisplayType
		{
			get
			{
				return (int)GetValue(MovementDisplayTypeProperty);
			}
			set
			{
				SetValue(MovementDisplayTypeProperty, value);
			}
		}



		public MovementPed()
			: base()
		{
		}


	}
}
