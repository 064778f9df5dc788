using System.Windows;

namespace AlroVex.SI.UI.Classes
{
    /// <summary>
    /// The help keyword of an element: the Help command opens the help file at the page named by
    /// the keyword. Child elements inherit it.
    /// </summary>
    public static class HelpProvider
    {
        public static readonly DependencyProperty HelpStringProperty = DependencyProperty.RegisterAttached(
            "HelpString",
            typeof(string),
            typeof(HelpProvider),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public static string GetHelpString(DependencyObject obj)
        {
            return (string)obj.GetValue(HelpStringProperty);
        }

        public static void SetHelpString(DependencyObject obj, string value)
        {
            obj.SetValue(HelpStringProperty, value);
        }
    }
}
