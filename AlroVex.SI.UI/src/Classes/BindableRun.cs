using System.Windows;
using System.Windows.Documents;

namespace AlroVex.SI.UI.Classes
{
    /// <summary>
    /// A Run whose text can be bound: Run.Text is not a bindable property in a flow document, so
    /// the binding targets BoundText, which copies each new value into Text.
    /// </summary>
    public class BindableRun : Run
    {
        public static readonly DependencyProperty BoundTextProperty = DependencyProperty.Register(
            "BoundText",
            typeof(string),
            typeof(BindableRun),
            new PropertyMetadata(null, BoundTextPropertyChanged));

        public string BoundText
        {
            get { return (string)GetValue(BoundTextProperty); }
            set { SetValue(BoundTextProperty, value); }
        }

        private static void BoundTextPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as BindableRun).Text = args.NewValue as string;
        }
    }
}
