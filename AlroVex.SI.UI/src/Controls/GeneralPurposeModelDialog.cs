using System.Windows;
using System.Windows.Input;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Base of the dialogs that work on models, templates, imports and the licence rather than on
    /// a site; each binds the shared commands to its own handlers.
    /// </summary>
    public class GeneralPurposeModelDialog : Window
    {
        public static readonly RoutedCommand OkCommand = new RoutedCommand("Ok", typeof(GeneralPurposeModelDialog));
        public static readonly RoutedCommand CancelCommand = new RoutedCommand("Cancel", typeof(GeneralPurposeModelDialog));
        public static readonly RoutedCommand HelpCommand = new RoutedCommand("Help", typeof(GeneralPurposeModelDialog));

        /// <summary>
        /// True when a visible ValidatedNumericBox below obj has a validation error.
        /// </summary>
        protected bool HasInputError(DependencyObject obj)
        {
            return MasterDialog.FindInputError(obj);
        }
    }
}
