using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AlroVex.SI.Data;
using System;
using System.Windows.Data;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Intersection control.
    /// </summary>
    public class IntersectionSelector : SiteBasedSelector
    {
        public static readonly DependencyProperty OutlinedLegsProperty;
        public static readonly DependencyProperty ShowFreewayProperty;
        public static readonly DependencyProperty RotationProperty;
        public static readonly DependencyProperty FreewayRotationAngleProperty;

        private static RoutedCommand _rotateLeftCommand;
        private static RoutedCommand _rotateRightCommand;
        public static readonly RoutedEvent IntersectionGeometryChangedEvent;

        /// <summary>
        /// Built once in the static constructor and shared by every instance.
        /// </summary>
        private static Site _siteFull;


        /// <summary>
        /// Rotate left (anti-clockwise) command.
        /// </summary>
        public static RoutedCommand RotateLeftCommand
        {
            get { return _rotateLeftCommand; }
        }

        /// <summary>
        /// Rotate right (clockwise) command.
        /// </summary>
        public static RoutedCommand RotateRightCommand
        {
            get { return _rotateRightCommand; }
        }

        /// <summary>
        /// A site with all possible legs.
        /// </summary>
        public static Site SiteFull
        {
            get { return _siteFull; }
        }

        /// <summary>
        /// Called when the OutlinedLegs property changes.
        /// </summary>
        /// <param name="obj">Object.</param>
        /// <param name="args">Event parameters.</param>
        private static void OutlinedLegsPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as IntersectionSelector).OutlinedLegsPropertyChanged(args);
        }

        /// <summary>
        /// Called when the Rotation property changes.
        /// </summary>
        /// <param name="obj">Object.</param>
        /// <param name="args">Event parameters.</param>
        private static void RotationPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as IntersectionSelector).RotationPropertyChanged(args);
        }

        /// <summary>
        /// Initialises static resources.
        /// </summary>
        static IntersectionSelector()
        {
            // The change callback hooks the new collection's view so collection updates can be
            // observed.
            OutlinedLegsProperty = DependencyProperty.Register("OutlinedLegs",
                typeof(IEnumerable<Leg>), typeof(IntersectionSelector), new UIPropertyMetadata(null, OutlinedLegsPropertyChanged));

            ShowFreewayProperty = DependencyProperty.Register("ShowFreeway",
                typeof(bool), typeof(IntersectionSelector), new UIPropertyMetadata(false));

            // The change callback keeps the freeway label angle in step with rotation.
            RotationProperty = DependencyProperty.Register("Rotation",
                typeof(int), typeof(IntersectionSelector), new UIPropertyMetadata(0, RotationPropertyChanged));

            FreewayRotationAngleProperty = DependencyProperty.Register("FreewayRotationAngle",
                typeof(int), typeof(IntersectionSelector), new UIPropertyMetadata(0));

            IntersectionGeometryChangedEvent = EventManager.RegisterRoutedEvent(
                "IntersectionGeometryChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(IntersectionSelector));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(IntersectionSelector),
                new FrameworkPropertyMetadata(typeof(IntersectionSelector)));

            InitialiseCommands();

            // Runs after the commands are registered; it reads leg names from application
            // resources, so Application.Current must exist when this type is first used.
            SetupFullSite();
        }

        /// <summary>
        /// Initialises control commands.
        /// </summary>
        private static void InitialiseCommands()
        {
            _rotateLeftCommand = new RoutedCommand("RotateLeft", typeof(IntersectionSelector));
            CommandManager.RegisterClassCommandBinding(typeof(IntersectionSelector),
                new CommandBinding(_rotateLeftCommand, OnRotateLeftExecuted));

            _rotateRightCommand = new RoutedCommand("RotateRight", typeof(IntersectionSelector));
            CommandManager.RegisterClassCommandBinding(typeof(IntersectionSelector),
                new CommandBinding(_rotateRightCommand, OnRotateRightExecuted));
        }

        /// <summary>
        /// Setup full site with all possible legs.
        /// </summary>
        private static void SetupFullSite()
        {
            _siteFull = new Site();

            // Orientations 0 to 7 give eight legs, one per 45 degree step around the intersection.
            for (int orientation = 0; orientation < 8; orientation++)
            {
                var leg = new Leg();

                leg.Orientation = orientation;
                leg.Name = Application.Current.TryFindResource(string.Format("enumLegOrientationsShort_{0}", orientation)) as string;
                _siteFull.Legs.Add(leg);
            }
        }

        /// <summary>
        /// Rotate left (anti-clockwise).
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="args">Event parameters.</param>
        private static void OnRotateLeftExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            // Each leg is remapped by +45 degrees and Rotation is then increased by one step, so a
            // freeway label moves the opposite way through RotationPropertyChanged.
            foreach (var leg in ((IntersectionSelector)sender).OutlinedLegs)
                leg.Orientation = Site.LegRemap(leg.Orientation, 45);
            ((IntersectionSelector)sender).Rotation++;

            // The view is refreshed so the bound legs redraw with their new orientations before
            // listeners hear of the change.
            CollectionViewSource.GetDefaultView(((IntersectionSelector)sender).OutlinedLegs).Refresh();
            ((IntersectionSelector)sender).RaiseEvent(new RoutedEventArgs(IntersectionGeometryChangedEvent, sender));
        }

        /// <summary>
        /// Rotate right (clockwise).
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="args">Event parameters.</param>
        private static void OnRotateRightExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            // The mirror of rotate left: legs are remapped by -45 degrees and Rotation goes down
            // by one step.
            foreach (var leg in ((IntersectionSelector)sender).OutlinedLegs)
                leg.Orientation = Site.LegRemap(leg.Orientation, -45);
            ((IntersectionSelector)sender).Rotation--;

            CollectionViewSource.GetDefaultView(((IntersectionSelector)sender).OutlinedLegs).Refresh();
            ((IntersectionSelector)sender).RaiseEvent(new RoutedEventArgs(IntersectionGeometryChangedEvent, sender));
        }

        /// <summary>
        /// Legs.
        /// </summary>
        public IEnumerable<Leg> OutlinedLegs
        {
            get { return (IEnumerable<Leg>)GetValue(OutlinedLegsProperty); }
            set { SetValue(OutlinedLegsProperty, value); }
        }

        /// <summary>
        /// Whether the freeway is shown.
        /// </summary>
        public bool ShowFreeway
        {
            get { return (bool)GetValue(ShowFreewayProperty); }
            set { SetValue(ShowFreewayProperty, value); }
        }

        /// <summary>
        /// Intersection rotation in 45 degree clockwise steps.
        /// </summary>
        public int Rotation
        {
            get { return (int)GetValue(RotationProperty); }
            set { SetValue(RotationProperty, value); }
        }

        /// <summary>
        /// Rotation of labels to always lie horizontally.
        /// </summary>
        public int FreewayRotationAngle
        {
            get { return (int)GetValue(FreewayRotationAngleProperty); }
            set { SetValue(FreewayRotationAngleProperty, value); }
        }

        /// <summary>
        /// Raised when application of intersection operation modifies the geometry.
        /// </summary>
        public event RoutedEventHandler IntersectionGeometryChanged
        {
            add { AddHandler(IntersectionGeometryChangedEvent, value); }
            remove { RemoveHandler(IntersectionGeometryChangedEvent, value); }
        }

        /// <summary>
        /// Called when the OutlinedLegs property changes.
        /// </summary>
        /// <param name="args">Event parameters.</param>
        protected virtual void OutlinedLegsPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            ICollectionView view = CollectionViewSource.GetDefaultView(this.OutlinedLegs);
            // A handler is added to the new collection's view; the old view's handler is not
            // removed.
            if (view != null)
                view.CollectionChanged += view_CollectionChanged;
        }

        /// <summary>
        /// Raised when the OutlinedLegs collection in the datadarta source is updated.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Event parameters.</param>
        private void view_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Called when the Rotation property changes.
        /// </summary>
        /// <param name="args">Event parameters.</param>
        protected virtual void RotationPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            // The label angle moves 45 degrees against each rotation step, e.g. a change from 0 to
            // 2 subtracts 90, so labels stay horizontal.
            if (ShowFreeway)
                FreewayRotationAngle -= ((int)args.NewValue - (int)args.OldValue) * 45;
        }

        /// <summary>
        /// Called when a leg template is clicked.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnSelectorElementClicked(RoutedEventArgs e)
        {
            base.OnSelectorElementClicked(e);

            // Test to test reasonable DataContext type
            if (!((e.Source as FrameworkElement).DataContext is int))
                return;
            // The site comes from the first outlined leg, so the leg collection must not be empty
            // when an element is clicked.
            Site site = this.OutlinedLegs.First().Site;
            // The clicked element's context holds an angle in degrees; dividing by -45 turns it
            // into a leg orientation step, e.g. -90 gives 2.
            int orientation = ((int)(e.Source as FrameworkElement).DataContext) / -45;
            Leg leg = this.OutlinedLegs.FirstOrDefault(i => i.Orientation == orientation);


            if (site.IsSPUI)
            {
                // The freeway orientation is shifted by the current rotation so it can be compared
                // with the clicked orientation in the same frame.
                int fwyOrientation = Site.LegRemap(site.Freeway.Orientation, this.Rotation * 45);
                // A freeway leg lies on the freeway or directly across from it, four steps away,
                // e.g. freeway 1 matches 1 and 5.
                bool freewayLeg = (orientation == fwyOrientation) || ((orientation + 4) % 8 == fwyOrientation);
                // An odd step difference from the freeway means a diagonal leg; adding or removing
                // one is refused at once.
                bool warnOfDiagonal = (System.Math.Abs(orientation - fwyOrientation) % 2 > 0) ? true : false;

                if (warnOfDiagonal)
                {
                    // warn that a diagonal leg is being added to a SPUI
                    MessageBox.Show((Application.Current.TryFindResource("msgboxtextSPUIAddDiagonalLegWarning") as string),
                                Application.Current.TryFindResource("msgboxtextWarningCaption") as string,
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);

                    return;
                }
                // Clicking an empty orientation adds a leg; clicking an existing one tries to
                // remove it.
                if (leg == null)
                {
                    leg = new Leg();
                    leg.Orientation = orientation;
                    site.Legs.Add(leg);
                }
                else if (freewayLeg)
                {
                    // warn that a freeway leg can't be deleted from SPUI
                    MessageBox.Show((Application.Current.TryFindResource("msgboxtextSPUIDeleteFreewayLegWarning") as string),
                                Application.Current.TryFindResource("msgboxtextWarningCaption") as string,
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    
                    return;
                }
                else if (site.Legs.Count() == 3)
                {
                    // warn that a non-freeway leg can't be deleted from SPUI with three legs (to avoid a Multi-Leg, no approach situation)
                    MessageBox.Show((Application.Current.TryFindResource("msgboxtextSPUIDeleteLegWarning") as string),
                                Application.Current.TryFindResource("msgboxtextWarningCaption") as string,
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);

                    return;
                }
                else
                    site.Legs.Remove(leg);

            }
            else
            {
                if (leg == null)
                {
                    leg = new Leg();
                    leg.Orientation = orientation;
                    site.Legs.Add(leg);
                }
                else if (site.Legs.Count() == 2)
                {
                    // warn that if a leg is deleted there will only be one remaining leg
                    MessageBox.Show((Application.Current.TryFindResource("msgboxtextDeleteLegWarning") as string),
                                Application.Current.TryFindResource("msgboxtextWarningCaption") as string,
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);

                    return;
                }
                else
                    site.Legs.Remove(leg);

            }

            // The view is refreshed before the geometry event is raised so listeners see the
            // updated legs.
            CollectionViewSource.GetDefaultView(this.OutlinedLegs).Refresh();

            this.RaiseEvent(new RoutedEventArgs(IntersectionGeometryChangedEvent, this));
        }
    }
}
