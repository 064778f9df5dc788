/*
 * Holds three bindable collections for a templated display: legs, vehicle movements and pedestrian
 * movements. It keeps their views current with the site. When the inherited Site property changes,
 * the handlers move from the old site to the new one. Every geometry change or rejected edit on
 * the current site then refreshes the default collection view of all three collections, so bound
 * lists are rebuilt.
 */
using System.Collections;
using System.Windows;
using System.Windows.Data;
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Controls
{
    public class MovementIDsDisplay : Display
    {
        public static readonly DependencyProperty DisplayLegsProperty = DependencyProperty.Register(
           "DisplayLegs", typeof(IEnumerable), typeof(MovementIDsDisplay),
           new UIPropertyMetadata(null));

        public static readonly DependencyProperty DisplayMovementVehiclesProperty = DependencyProperty.Register(
           "DisplayMovementVehicles", typeof(IEnumerable), typeof(MovementIDsDisplay),
           new UIPropertyMetadata(null));

        public static readonly DependencyProperty DisplayMovementPedsProperty = DependencyProperty.Register(
           "DisplayMovementPeds", typeof(IEnumerable), typeof(MovementIDsDisplay),
           new UIPropertyMetadata(null));


        /// <summary>
        /// Points the default style key at this type so the control picks up its own theme style
        /// rather than the base Display style.
        /// </summary>
        static MovementIDsDisplay()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MovementIDsDisplay),
                new FrameworkPropertyMetadata(typeof(MovementIDsDisplay)));
        }

        public IEnumerable DisplayLegs
        {
            get 
            {
                return (IEnumerable)GetValue(DisplayLegsProperty); ;
            }
            set 
            {
                SetValue(DisplayLegsProperty, value);
            }
        }

        public IEnumerable DisplayMovementVehicles
        {
            get
            {
                return (IEnumerable)GetValue(DisplayMovementVehiclesProperty); ;
            }
            set
            {
                SetValue(DisplayMovementVehiclesProperty, value);
            }
        }

        public IEnumerable DisplayMovementPeds
        {
            get
            {
                return (IEnumerable)GetValue(DisplayMovementPedsProperty); ;
            }
            set
            {
                SetValue(DisplayMovementPedsProperty, value);
            }
        }

        protected override void SitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            base.SitePropertyChanged(args);
            // Unsubscribing from the previous site first stops a replaced site from holding a
            // reference to this control and triggering refreshes after it has been swapped out.
            if (args.OldValue != null)
            {
                Site oldSite = args.OldValue as Site;
                oldSite.GeometryChanged -= Site_GeometryChanged;
                oldSite.ChangesRejected -= Site_GeometryChanged;
            }
            if (Site == null)
            {
                return;
            }

            Site.GeometryChanged += Site_GeometryChanged;
            Site.ChangesRejected += Site_GeometryChanged;
        }

        /// <summary>
        /// Shared by both site events. Refresh rebuilds each default view from its source, which
        /// re-applies any sorting, grouping or filtering that depends on the changed geometry.
        /// </summary>
        private void Site_GeometryChanged(object sender, System.EventArgs e)
        {
            CollectionViewSource.GetDefaultView(DisplayLegs).Refresh();
            CollectionViewSource.GetDefaultView(DisplayMovementPeds).Refresh();
            CollectionViewSource.GetDefaultView(DisplayMovementVehicles).Refresh();
        }

    }
}
