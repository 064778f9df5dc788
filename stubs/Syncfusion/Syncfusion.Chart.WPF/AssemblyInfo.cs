// Stand-in for the vendor's Syncfusion.Chart.WPF assembly: a plain WPF line chart holding only the
// members that the application's graph tab uses.

using System.Windows.Markup;

// The XAML of the application names these types through one schema URL, or through their
// clr-namespace.
[assembly: XmlnsDefinition("http://schemas.syncfusion.com/wpf", "Syncfusion.Windows.Chart")]
