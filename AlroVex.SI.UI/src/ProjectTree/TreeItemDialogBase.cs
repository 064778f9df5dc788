namespace AlroVex.SI.UI.ProjectTree
{
    using System;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Input;


    using AlroVex.SI.Licensing;
    using AlroVex.SI.UI.Controls;

    /// <summary>
    /// The base for tree item which might display dialogs.
    /// </summary>
    public abstract class TreeItemDialogBase : TreeItemSiteBase
    {
        /// <summary>
        /// Create the dialog.
        /// </summary>
        /// <returns>The new dialog.</returns>
        public abstract MasterSiteBasedDialog CreateDialog();

        /// <summary>
        /// Called when [key down].
        /// </summary>
        /// <param name="e">The e.</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Return opens the dialog and marks the key handled so it does not bubble further;
            // other keys go to the base key handling.
            if (e.Key == Key.Return)
            {
                this.showDialog();
                e.Handled = true;
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Called when [mouse double-click].
        /// </summary>
        /// <param name="e">The <see cref="MouseButtonEventArgs" /> instance containing the event data.</param>
        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            this.showDialog();
            e.Handled = true;
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        private void showDialog()
        {
            try
            {

                // The license check runs on every open attempt, so unlicensed users get a warning
                // and no dialog is created.
                if (SILicenseManager.Instance.IsLicensed)
                {
                    // Subclasses can prepare their items before the dialog is created; the base
                    // implementation does nothing.
                    this.CheckItemsSource();
                    MasterSiteBasedDialog dialog = this.CreateDialog();
                    Binding binding = new Binding();
                    binding.Source = this.Site;
                    // The dialog site is bound to this item's site rather than assigned, so it
                    // follows later changes to the source.
                    BindingOperations.SetBinding(dialog, MasterSiteBasedDialog.SiteProperty, binding);
                    // Owning the dialog by the main window keeps it modal above that window.
                    dialog.Owner = Application.Current.MainWindow;
                    dialog.ShowDialog();
                }
                else
                {
                    System.Windows.MessageBox.Show(Application.Current.MainWindow,this.TryFindResource("msgboxtextUnlicensedCannotInputOutputDataWarning") as string, this.TryFindResource("msgboxtextWarningCaption") as string, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening the dialog is shown as a message and not rethrown, so
                // the tree stays usable.
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        protected virtual void CheckItemsSource()
        {
        }
    }
}
