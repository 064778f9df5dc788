/*
 * Lets the user choose which repository models from a bound sequence get added to the shared model
 * collection. ModelsToImport is a dependency property so the dialog's XAML can bind a check list
 * to it. OK closes the window and then adds the model of each checked item to
 * SIResourceManager.Models, while Cancel only closes.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using AlroVex.SI.Data;
using AlroVex.SI.Resources;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// Interaction logic for ImportProjectEmbeddedModelsDialog.xaml
    /// </summary>
    public partial class ImportProjectEmbeddedModelsDialog
    {
        /// <summary>
        /// Defaults to null, so the list shows nothing until a caller sets it.
        /// </summary>
        public static readonly DependencyProperty ModelsToImportProperty = DependencyProperty.Register("ModelsToImport", typeof(IEnumerable<Repository_model_custom>),
            typeof(ImportProjectEmbeddedModelsDialog), new UIPropertyMetadata(null));

        public IEnumerable<Repository_model_custom> ModelsToImport
        {
            get { return (IEnumerable<Repository_model_custom>)GetValue(ModelsToImportProperty); }
            set { SetValue(ModelsToImportProperty, value); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportProjectEmbeddedModelsDialog"/> class.
        /// </summary>
        public ImportProjectEmbeddedModelsDialog()
        {
            InitializeComponent();
        }     

        private void commandOk_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Closing first does not end this handler, so the import loop below still runs.
            Close();

            // Each selected item is cast to Repository_model_custom, so an item of another type
            // throws here.
            foreach (Repository_model_custom model in ((MultiSelector)checkListBox).SelectedItems)
            {
                SIResourceManager.Models.Add(model.GetModel());
            }
        }

        private void commandCancel_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Close();
        }

        private void commandHelp_Executed(object sender, ExecutedRoutedEventArgs e)
        {
        }
    }
}
