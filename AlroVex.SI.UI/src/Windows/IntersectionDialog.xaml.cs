using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using AlroVex.SI.Data;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Windows {
    public partial class IntersectionDialog {

        public static readonly DependencyProperty SiteInternalProperty =
                DependencyProperty.Register("SiteInternal", typeof(Site), typeof(IntersectionDialog), new UIPropertyMetadata(null));

        public Site SiteInternal {
            get {
                return (Site)GetValue(SiteInternalProperty);
            }
        }

        public IntersectionDialog() {
            InitializeComponent();
            this.SourceUpdated += new EventHandler<DataTransferEventArgs>(IntersectionDialog_SourceUpdated);
        }

        void IntersectionDialog_SourceUpdated(object sender, DataTransferEventArgs e) {

        }

        // Called from base class when Site Data is changed
        protected override void SitePropertyChanged(DependencyPropertyChangedEventArgs args) {
            base.SitePropertyChanged(args);

            // Create a temporary site populated using actual orientations
            if (SiteInternal == null) {
                // The temporary site is built once, when none exists yet, and keeps only leg
                // orientations, site type and freeway orientation, so edits in the selector never
                // touch the real site until accepted.
                Site SI = new Site();

                SI.Legs.AddRange(Site.Legs.Select(leg => new Leg { Orientation = leg.Orientation }));

                // Copy site type
                SI.Sitetype = Site.Sitetype;

                // Copy freeway information
                if (Site.HasFreeway) {

                    // Set Selected Rotation
                    selectorIntersection.FreewayRotationAngle = (int)Site.Freeway.Angle;

                    // Only orientation is copied; the freeway angle goes to the selector instead.
                    Freeway freeway = new Freeway();
                    freeway.Orientation = Site.Freeway.Orientation;
                    SI.Freeways.Add(freeway);
                }

                // Set the temporary site
                SetValue(SiteInternalProperty, SI);

            } else {

                // Set the stored temporary site
                SetValue(SiteInternalProperty, SiteInternal);
            }
        }

        // Dialog setting changed
        protected override void DoAcceptChanges() {
            // Without an edit, geometry is left alone and only the base accept runs.
            if (DialogEdited) {

                // SiteInternal is the temporary site
                // Copy its geometry, not the local layouts

                // Get current leg orientations
                ObservableCollection<int> currentOrientations = new ObservableCollection<int>(SiteInternal.SortedLegs.Select(leg => leg.Orientation));

                // Get new orientations
                ObservableCollection<int> newOrientations = new ObservableCollection<int>(Site.SortedLegs.Select(leg => leg.Orientation));

                // Rotation is counted in steps of 45 degrees, so a rotation of 2 turns the site by
                // 90 degrees.
                Site.ModifyLegGeometry(currentOrientations, newOrientations, selectorIntersection.Rotation * 45, selectorIntersection.FreewayRotationAngle, ProjectContext);

                // Reset the rotation
                selectorIntersection.Rotation = 0;

                // And lane discipline depending on volume and number of lanes
                Site.Legs.FirstOrDefault().AutomaticChangeOfLaneDisciplines(Site, -1, false);
            }

            // Accept changes
            base.DoAcceptChanges();
        }

        // Return FALSE to prevent closing
        protected override Boolean DoValidateChanges() {
            // Prevent closing while error is generate
            return !HasInputError(this);
        }

        // Catch changes in controls
        private void selectorIntersection_IntersectionGeometryChanged(object sender, RoutedEventArgs e) {
            // Only the first change sets the flag; it stays true until the dialog resets it.
            if (!DialogEdited) {
                SetValue(DialogEditedProperty, true);
            }
        }
    }
}
