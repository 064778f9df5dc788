/*
 * Gives dialogs a read-only ResourcesContext, filled from SIResourceManager.Context once the
 * window is initialized, and lets subclasses react to it by overriding ResourcesContextChanged.
 * The accept and reject steps do nothing and validation returns true, so such a dialog has no data
 * to save.
 */
using System;
using System.Windows;
using AlroVex.SI.Resources;

namespace AlroVex.SI.UI.Controls
{
    public class MasterResourceBasedDialog : MasterDialog
    {
        public SIResources ResourcesContext
        {
            get { return (SIResources)GetValue(ResourcesContextProperty); }
        }

        public static readonly DependencyProperty ResourcesContextProperty =
            DependencyProperty.Register("ResourcesContext", typeof(SIResources),
            typeof(MasterResourceBasedDialog), new UIPropertyMetadata(null,
            new PropertyChangedCallback(ResourcesContextChanged)));

        /// <summary>
        /// WPF change callbacks must be static, so this forwards to the instance overload that
        /// subclasses override.
        /// </summary>
        private static void ResourcesContextChanged(DependencyObject obj, 
                DependencyPropertyChangedEventArgs args)
        {
            (obj as MasterResourceBasedDialog).ResourcesContextChanged(args);
        }

        protected virtual void ResourcesContextChanged(DependencyPropertyChangedEventArgs args)
        {
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            try
            {
                // The context is set after base initialization; if reading it throws, the
                // exception is dropped and the property keeps its default of null.
                SetValue(ResourcesContextProperty, SIResourceManager.Context);
            }
            catch (Exception)
            {               
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        protected override void DoRejectChanges()
        {
        }

        protected override void DoAcceptChanges()
        {
        }

        protected override bool DoValidateChanges()
        {
            return true;
        }
    }
}
