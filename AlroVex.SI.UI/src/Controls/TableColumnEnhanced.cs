/*
 * Extends a flow-document table column with a PreferredWidth that is copied into the column's
 * Width whenever it changes. PreferredFixedWidth is only stored, because it has no change
 * callback.
 */
using System.Windows;
using System.Windows.Documents;

namespace AlroVex.SI.UI.Controls
{
	public class TableColumnEnhanced : TableColumn
	{
		#region Static fields

		public static readonly DependencyProperty PreferredWidthProperty =
			DependencyProperty.Register("PreferredWidth", typeof(GridLength), typeof(TableColumnEnhanced),
			new UIPropertyMetadata(GridLength.Auto, PreferredWidthPropertyChanged));

		public static readonly DependencyProperty PreferredFixedWidthProperty =
			DependencyProperty.Register("PreferredFixedWidth", typeof(GridLength), typeof(TableColumnEnhanced),
			new UIPropertyMetadata(GridLength.Auto));

		#endregion Static fields
		#region Static methods

		private static void PreferredWidthPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			TableColumnEnhanced column = obj as TableColumnEnhanced;
			column.PreferredWidthPropertyChanged(args);
		}

		#endregion Static methods
		#region Instance methods

		/// <summary>
		/// The copy is one-way and runs only when the value changes. Setting Width directly later
		/// leaves PreferredWidth as it was, and a PreferredWidth left at its Auto default never
		/// writes Width.
		/// </summary>
		private void PreferredWidthPropertyChanged(DependencyPropertyChangedEventArgs args)
		{
			Width = PreferredWidth;
		}

		#endregion Instance methods
		#region Properties

		public GridLength PreferredWidth
		{
			get { return (GridLength)GetValue(PreferredWidthProperty); }
			set { SetValue(PreferredWidthProperty, value); }
		}

		public GridLength PreferredFixedWidth
		{
			get { return (GridLength)GetValue(PreferredFixedWidthProperty); }
			set { SetValue(PreferredFixedWidthProperty, value); }
		}

		#endregion Properties
	}
}
