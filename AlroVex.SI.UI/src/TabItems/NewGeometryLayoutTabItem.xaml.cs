/*
 * Tab that shows the site layout picture. It builds either a RoundaboutPicture or a
 * SignalsPicture, depending on whether the site is a roundabout variant, places it in the viewbox
 * and shows its site type image. At most one of the two picture fields is ever set, and the copy,
 * print preview and print handlers act on whichever one exists. Focus events from inner elements
 * move keyboard focus to the tab itself, so the routed commands reach its bindings.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AlroVex.SI.Graphics.Layout.New;
using AlroVex.SI.UI.Classes;
using AlroVex.SI.UI.Controls;
using Application = System.Windows.Application;
using Control = System.Windows.FrameworkElement;

namespace AlroVex.SI.UI.TabItems
{
    /// <summary>
    /// The Tab Item for Site Layout
    /// </summary>

    public partial class NewGeometryLayoutTabItem : SiteBasedTabItem
    {
        private RoundaboutPicture roundabout;
        private SignalsPicture signals;

        public NewGeometryLayoutTabItem()
        {
            // The CanExecute handlers bound here always allow Copy, PrintPreview and Print.
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Copy, CopyExecuted, CanCopyExecute));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.PrintPreview, PrintPreviewExecuted,
                                                   CanPrintPreviewExecute));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Print, PrintExecuted, CanPrintExecute));
            InitializeComponent();
            // Site may still be null during construction; the picture is then built on the first
            // Site change in SitePropertyChanged.
            if (Site != null)
                CreateSiteControl();
        }

        private void CreateSiteControl()
        {
            if (Site.IsRoundaboutVariant)
            {
                // The picture gets the site and is placed in the viewbox before Reset;
                // SiteTypeImage is read only after Reset.
                roundabout = new RoundaboutPicture(true);
                roundabout.Site = Site;
                vbPicture.Child = roundabout;
                roundabout.Reset();
                siteTypeImage.Source = roundabout.SiteTypeImage;
            }
            else
            {
                signals = new SignalsPicture(true);
                signals.Site = Site;
                vbPicture.Child = signals;
                signals.Reset();
                siteTypeImage.Source = signals.SiteTypeImage;
            }
        }

        public object SitePicture { get; private set; }

        #region Overrides of SiteBasedTabItem<Site>

        protected override void SitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            // Builds the picture on the first non-null Site. After that the picture kind is kept,
            // and later sites are only forwarded to the existing picture.
            if (Site != null && roundabout == null && signals == null)
                    CreateSiteControl();
            // Forwards the new site to whichever picture exists before the base handler runs.
            if (roundabout == null)
                signals.Site = Site;
            else
                roundabout.Site = Site;
            base.SitePropertyChanged(args);
        }

        #endregion

        #region Command Handlers
        private void CopyExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Copies the current picture to the clipboard as a bitmap, using the same
            // roundabout-or-signals choice as the print handlers.
            if (roundabout == null)
                ClipboardEngine.ClipboardCopyFrameworkVisualAsBitmap(signals);
            else
                ClipboardEngine.ClipboardCopyFrameworkVisualAsBitmap(roundabout);
        }

        private void CanCopyExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true ;
        }

        private void PrintPreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (roundabout == null)
                PrinterEngine.PrintPreviewFrameworkVisual(signals);
            else
                PrinterEngine.PrintPreviewFrameworkVisual(roundabout);
        }

        private void CanPrintPreviewExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true ;
        }

        private void PrintExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (roundabout == null)
                PrinterEngine.PrintFrameworkVisual(signals);
            else
                PrinterEngine.PrintFrameworkVisual(roundabout);
        }

        private void CanPrintExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }
        #endregion

        /// <summary>
        /// Redirects focus from inner content to the tab item.
        /// </summary>
        private void Control_GotFocus(object sender, RoutedEventArgs e)
        {
            Focus();
        }

        private void Viewbox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Focus();
        }

        private void Grid_GotFocus(object sender, RoutedEventArgs e)
        {
            Focus();
        }
    }
}
