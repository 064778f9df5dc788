using System.Windows;
using System.Windows.Controls;

namespace AlroVex.SI.UI.Controls {
    /// <summary>
    /// Implements a GroupBox with a checkbox on its header.
    /// </summary>
    public class CheckedGroupBox : GroupBox {
        /// <summary>
        /// Identifies the Checked dependency property.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool), typeof(CheckedGroupBox), new
                FrameworkPropertyMetadata() { DefaultValue = false,
                                              BindsTwoWayByDefault = true,
                                              DefaultUpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });

        /// <summary>
        /// Initializes the CheckedGroupBox class.
        /// </summary>
        static CheckedGroupBox() {
            // Points the default style key at CheckedGroupBox, so its own theme style replaces the
            // plain GroupBox one.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(CheckedGroupBox), new FrameworkPropertyMetadata(typeof(CheckedGroupBox)));
        }

        /// <summary>
        /// Gets or sets the value of the dependency property that is mapped to this property.
        /// </summary>
        public bool IsChecked {
            // Defaults to false. Because the property binds two-way and updates the source on
            // every change, a plain binding writes back immediately.
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }
    }
}//::EOF
