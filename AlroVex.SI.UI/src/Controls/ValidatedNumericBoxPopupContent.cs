/*
 * A content control that holds one string, Text. Any element can hold it as an attached property
 * through GetText and SetText. The control itself can also read and write it through an instance
 * property over the same registration. Its look comes from a default style keyed to its own type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

namespace AlroVex.SI.UI.Controls
{
    public class ValidatedNumericBoxPopupContent : ContentControl
    {
        #region dependency
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.RegisterAttached("Text", typeof(string), typeof(ValidatedNumericBoxPopupContent), new UIPropertyMetadata(string.Empty));

        #region accessors

        public static string GetText(DependencyObject obj)
        {
            return (string)obj.GetValue(TextProperty);
        }

        public static void SetText(DependencyObject obj, string value)
        {
            obj.SetValue(TextProperty, value);
        }

        #endregion

        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }
            set
            {
                SetValue(TextProperty, value);
            }
        }
        #endregion

        #region ctor
        /// <summary>
        /// Overriding the default style key makes WPF look up the theme style for this type rather
        /// than the one for ContentControl.
        /// </summary>
        static ValidatedNumericBoxPopupContent()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ValidatedNumericBoxPopupContent), new FrameworkPropertyMetadata(typeof(ValidatedNumericBoxPopupContent)));
        }
        #endregion
    }
}
