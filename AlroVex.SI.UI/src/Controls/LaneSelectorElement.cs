/*
 * Defines a WPF selector element that draws a lane. It exposes the display type, the fill, stroke,
 * thickness and line join for short lanes and for lane discipline markings, the normal lane size
 * and an offset, all as dependency properties. Each property with a change callback goes through a
 * private static handler. That handler forwards the change to a protected virtual hook on the
 * instance, and every hook here just calls InvalidateVisual so the element redraws.
 * NormalLaneWidth and NormalLaneHeight register no callback, so changing them starts no redraw
 * from this class.
 */
using System.Windows;
using System.Windows.Media;

namespace AlroVex.SI.UI.Controls
{
	/// <summary>
	/// Selector element that draws a lane.
	/// </summary>
	public class LaneSelectorElement : SelectorElement
	{
		#region Dependency properties

		/// <summary>
		/// The default 0 is cast to int to match typeof(int), because WPF rejects a default whose
		/// type differs from the registered property type.
		/// </summary>
		public static readonly DependencyProperty LaneDisplayTypeProperty =
			DependencyProperty.Register("LaneDisplayType", typeof(int), typeof(LaneSelectorElement),
			new UIPropertyMetadata((int) 0, LaneDisplayTypePropertyChanged));
		
		/// <summary>
		/// Brushes.Gray is one object, and it is the default for every LaneSelectorElement that
		/// does not set its own brush, because a metadata default is shared by all instances rather
		/// than created per element.
		/// </summary>
		public static readonly DependencyProperty ShortLaneBrushProperty =
			DependencyProperty.Register("ShortLaneBrush", typeof(Brush), typeof(LaneSelectorElement), 
			new UIPropertyMetadata(Brushes.Gray, ShortLaneBrushPropertyChanged));
		
		public static readonly DependencyProperty ShortLaneStrokeProperty =
			DependencyProperty.Register("ShortLaneStroke", typeof(Brush), typeof(LaneSelectorElement), 
			new UIPropertyMetadata(Brushes.Black, ShortLaneStrokePropertyChanged));
		
		/// <summary>
		/// Defaults for double properties must be real double values. Here 0.5 already is one, and
		/// the cast keeps the same pattern as LaneOffset, where a bare 0 would be an int.
		/// </summary>
		public static readonly DependencyProperty ShortLaneStrokeThicknessProperty =
			DependencyProperty.Register("ShortLaneStrokeThickness", typeof(double), typeof(LaneSelectorElement), 
			new UIPropertyMetadata((double)0.5, ShortLaneStrokeThicknessPropertyChanged));
		
		public static readonly DependencyProperty ShortLaneStrokeLineJoinProperty =
			DependencyProperty.Register("ShortLaneStrokeLineJoin", typeof(PenLineJoin), typeof(LaneSelectorElement), 
			new UIPropertyMetadata(PenLineJoin.Round, ShortLaneStrokeLineJoinPropertyChanged));

		/// <summary>
		/// The discipline markings have both a fill brush and a stroke brush, and both default to
		/// black, so by default the outline cannot be told apart from the fill.
		/// </summary>
		public static readonly DependencyProperty LaneDisciplineBrushProperty =
			DependencyProperty.Register("LaneDisciplineBrush", typeof(Brush), typeof(LaneSelectorElement), 
			new UIPropertyMetadata(Brushes.Black, LaneDisciplineBrushPropertyChanged));
		
		public static readonly DependencyProperty LaneDisciplineStrokeProperty =
			DependencyProperty.Register("LaneDisciplineStroke", typeof(Brush), typeof(LaneSelectorElement), 
			new UIPropertyMetadata(Brushes.Black, LaneDisciplineStrokePropertyChanged));
		
		public static readonly DependencyProperty LaneDisciplineStrokeThicknessProperty =
			DependencyProperty.Register("LaneDisciplineStrokeThickness", typeof(double), typeof(LaneSelectorElement), 
			new UIPropertyMetadata((double)0.5, LaneDisciplineStrokeThicknessPropertyChanged));
		
		public static readonly DependencyProperty LaneDisciplineStrokeLineJoinProperty =
			DependencyProperty.Register("LaneDisciplineStrokeLineJoin", typeof(PenLineJoin), typeof(LaneSelectorElement), 
			new UIPropertyMetadata(PenLineJoin.Round, LaneDisciplineStrokeLineJoinPropertyChanged));
		
		/// <summary>
		/// Unlike the other properties, the normal lane size has no change callback, so a new width
		/// or height does not call InvalidateVisual here. A redraw then happens only when something
		/// else requests one.
		/// </summary>
		public static readonly DependencyProperty NormalLaneWidthProperty =
			DependencyProperty.Register("NormalLaneWidth", typeof(double), typeof(LaneSelectorElement), 
			new UIPropertyMetadata((double) 20.5));
		
		public static readonly DependencyProperty NormalLaneHeightProperty =
			DependencyProperty.Register("NormalLaneHeight", typeof(double), typeof(LaneSelectorElement), 
			new UIPropertyMetadata((double) 60.5));
		
		/// <summary>
		/// The (double)0 cast is required: a bare 0 is an int, and registering an int default for a
		/// double property throws when the type initialiser runs.
		/// </summary>
		public static readonly DependencyProperty LaneOffsetProperty =
			DependencyProperty.Register("LaneOffset", typeof(double), typeof(LaneSelectorElement),
			new UIPropertyMetadata((double)0, LaneOffsetPropertyChanged));

		#endregion Dependency properties
		#region Constructor(s)

		/// <summary>
		/// Static constructor to initialise default style key
		/// </summary>
		static LaneSelectorElement()
		{
			// Points the default style key at this type, so WPF looks up a theme style keyed by
			// LaneSelectorElement instead of falling back to the style found for the base type.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(LaneSelectorElement), new FrameworkPropertyMetadata(typeof(LaneSelectorElement)));
		}

		/// <summary>
		/// Each static callback receives the DependencyObject whose value changed and hands the
		/// change to that instance's virtual hook, so subclasses react by overriding the hook
		/// rather than re-registering the property.
		/// </summary>
		private static void LaneDisplayTypePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			LaneSelectorElement element = obj as LaneSelectorElement;
			element.LaneDisplayTypePropertyChanged(args);
		}

		private static void ShortLaneBrushPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			LaneSelectorElement element = obj as LaneSelectorElement;
			element.ShortLaneBrushPropertyChanged(args);
		}

		private static void ShortLaneStrokePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			LaneSelectorElement element = obj as LaneSelectorElement;
			element.ShortLaneStrokePropertyChanged(args);
		}

		private static void ShortLaneStrokeThicknessPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			LaneSelectorElement element = obj as LaneSelectorElement;
			element.ShortLaneStrokeThicknessPropertyChanged(args);
		}

		private static void ShortLaneStrokeLineJoinPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			LaneSelectorElement element = obj as LaneSelectorElement;
			element.ShortLaneStrokeLineJoinPropertyChanged(args);
		}

		private static void LaneDisciplineBrushPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			LaneSelectorElement element = obj as LaneSelectorElement;
			element.LaneDisciplineBrushPropertyChanged(args);
		}

		private static void LaneDisciplineStrokePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			LaneSelectorElement element = obj as LaneSelectorElement;
			element.LaneDisciplineStrokePropertyChanged(args);
		}

		private static void LaneDisciplineStrokeThicknessPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			LaneSelectorElement element = obj as LaneSelectorElement;
			element.LaneDisciplineStrokeThicknessPropertyChanged(args);
		}

		private static void LaneDisciplineStrokeLineJoinPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			LaneSelectorElement element = obj as LaneSelectorElement;
			element.LaneDisciplineStrokeLineJoinPropertyChanged(args);
		}

		private static void LaneOffsetPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			LaneSelectorElement element = obj as LaneSelectorElement;
			element.LaneOffsetPropertyChanged(args);
		}

		#endregion Constructor(s)
		#region Properties
		
		/// <summary>
		/// The wrapper only calls GetValue and SetValue. Bindings, styles and XAML set the value
		/// through the registered name and bypass this setter, so any reaction to a change belongs
		/// in the change hook, not here.
		/// </summary>
		public int LaneDisplayType
		{
			get { return (int)GetValue(LaneDisplayTypeProperty); }
			set { SetValue(LaneDisplayTypeProperty, value); }
		}
		
		public Brush ShortLaneBrush
		{
			get { return (Brush)GetValue(ShortLaneBrushProperty); }
			set { SetValue(ShortLaneBrushProperty, value); }
		}

		public Brush ShortLaneStroke
		{
			get { return (Brush)GetValue(ShortLaneStrokeProperty); }
			set { SetValue(ShortLaneStrokeProperty, value); }
		}

		public double ShortLaneStrokeThickness
		{
			get { return (double)GetValue(ShortLaneStrokeThicknessProperty); }
			set { SetValue(ShortLaneStrokeThicknessProperty, value); }
		}

		public PenLineJoin ShortLaneStrokeLineJoin
		{
			get { return (PenLineJoin)GetValue(ShortLaneStrokeLineJoinProperty); }
			set { SetValue(ShortLaneStrokeLineJoinProperty, value); }
		}

		public Brush LaneDisciplineBrush
		{
			get { return (Brush)GetValue(LaneDisciplineBrushProperty); }
			set { SetValue(LaneDisciplineBrushProperty, value); }
		}

		public Brush LaneDisciplineStroke
		{
			get { return (Brush)GetValue(LaneDisciplineStrokeProperty); }
			set { SetValue(LaneDisciplineStrokeProperty, value); }
		}

		public double LaneDisciplineStrokeThickness
		{
			get { return (double)GetValue(LaneDisciplineStrokeThicknessProperty); }
			set { SetValue(LaneDisciplineStrokeThicknessProperty, value); }
		}

		public PenLineJoin LaneDisciplineStrokeLineJoin
		{
			get { return (PenLineJoin)GetValue(LaneDisciplineStrokeLineJoinProperty); }
			set { SetValue(LaneDisciplineStrokeLineJoinProperty, value); }
		}

		public double NormalLaneWidth
		{
			get { return (double)GetValue(NormalLaneWidthProperty); }
			set { SetValue(NormalLaneWidthProperty, value); }
		}

		public double NormalLaneHeight
		{
			get { return (double)GetValue(NormalLaneHeightProperty); }
			set { SetValue(NormalLaneHeightProperty, value); }
		}

		public double LaneOffset
		{
			get { return (double)GetValue(LaneOffsetProperty); }
			set { SetValue(LaneOffsetProperty, value); }
		}

		#endregion Properties
		#region Virtual Methods - hooks for derived classes to do bespoke

		/// <summary>
		/// An override in a derived class replaces this redraw request. If it does not call the
		/// base method, it must call InvalidateVisual itself, or the new value will not be drawn.
		/// </summary>
		protected virtual void LaneDisplayTypePropertyChanged(DependencyPropertyChangedEventArgs args)
		{
			InvalidateVisual();
		}

		protected virtual void ShortLaneBrushPropertyChanged(DependencyPropertyChangedEventArgs args)
		{
			InvalidateVisual();
		}

		protected virtual void ShortLaneStrokePropertyChanged(DependencyPropertyChangedEventArgs args)
		{
			InvalidateVisual();
		}

		protected virtual void ShortLaneStrokeThicknessPropertyChanged(DependencyPropertyChangedEventArgs args)
		{
			InvalidateVisual();
		}

		protected virtual void ShortLaneStrokeLineJoinPropertyChanged(DependencyPropertyChangedEventArgs args)
		{
			InvalidateVisual();
		}

		protected virtual void LaneDisciplineBrushPropertyChanged(DependencyPropertyChangedEventArgs args)
		{
			InvalidateVisual();
		}

		protected virtual void LaneDisciplineStrokePropertyChanged(DependencyPropertyChangedEventArgs args)
		{
			InvalidateVisual();
		}

		protected virtual void LaneDisciplineStrokeThicknessPropertyChanged(DependencyPropertyChangedEventArgs args)
		{
			InvalidateVisual();
		}

		protected virtual void LaneDisciplineStrokeLineJoinPropertyChanged(DependencyPropertyChangedEventArgs args)
		{
			InvalidateVisual();
		}

		/// <summary>
		/// InvalidateVisual does not draw at once. WPF queues a layout and render pass, so several
		/// property changes made together lead to a single redraw.
		/// </summary>
		protected virtual void LaneOffsetPropertyChanged(DependencyPropertyChangedEventArgs args)
		{
			InvalidateVisual();
		}

		#endregion
	}
}
