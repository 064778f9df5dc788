/*
 * Lets the user pick, on a roundabout site, one leg for the metering signal and one for the
 * metering detector. Both are stored as leg orientations in two dependency properties. When a
 * click would put both on the same leg, the other one moves to the adjacent approach leg. That leg
 * is found by stepping through the site's sorted legs, in a direction that depends on whether the
 * site drives on the left. A SelectableItemsAddDeleteEvent is raised after each change.
 */
using System.Linq;
using System.Windows;
using AlroVex.SI.Data;
using System.Collections.Generic;

namespace AlroVex.SI.UI.Controls
{
    public class RoundaboutMeteringSelector : SiteBasedSelector
    {
        public static readonly DependencyProperty SignalOrientationProperty =
            DependencyProperty.Register("SignalOrientation", typeof(int), typeof(RoundaboutMeteringSelector),
                                        new UIPropertyMetadata(0));

        public int SignalOrientation
        {
            get { return (int)GetValue(SignalOrientationProperty); }

            set { SetValue(SignalOrientationProperty, value); }
        }

        public static readonly DependencyProperty DetectorOrientationProperty =
            DependencyProperty.Register("DetectorOrientation", typeof(int), typeof(RoundaboutMeteringSelector),
                                        new UIPropertyMetadata(0));

        public int DetectorOrientation
        {
            get { return (int)GetValue(DetectorOrientationProperty); }

            set { SetValue(DetectorOrientationProperty, value); }
        }

        static RoundaboutMeteringSelector()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(RoundaboutMeteringSelector),
                                                                      new FrameworkPropertyMetadata(
                                                                          typeof(RoundaboutMeteringSelector)));
        }

        protected override void OnSelectorElementClicked(RoutedEventArgs e)
        {
            base.OnSelectorElementClicked(e);
            // The base handler has already run; only clicks on elements whose DataContext is a Leg
            // go further.
            SelectorElement selectorElement = e.Source as SelectorElement;
            Leg leg = selectorElement.DataContext as Leg;
            if (leg == null) return;
            int clickedLegOrientation = leg.Orientation;
            // A click on the leg that already holds the detector, or already holds the signal,
            // changes nothing and raises no event.
            if (selectorElement is RoundaboutMeteringDetector &&
                clickedLegOrientation != this.DetectorOrientation)
            {
                // Detector and signal must not share a leg, so the signal first steps back one
                // leg. Example: sorted legs A, B, C, D, driving on the right, signal on B,
                // detector clicked on B. The index is 1 and mod(0, 4) is 0, so the signal moves to
                // A and the detector takes B.
                if (this.SignalOrientation == clickedLegOrientation)
                {
                    this.SignalOrientation = this.findPreviousApproachLeg(leg).Orientation;
                }
                this.DetectorOrientation = clickedLegOrientation;
                this.RaiseEvent(new RoutedEventArgs(SelectableItemsAddDeleteEvent));
            }
            else if (selectorElement is RoundaboutMeteringSignal &&
                    clickedLegOrientation != this.SignalOrientation)
            {
                // Mirror of the detector case: a signal placed on the detector's leg pushes the
                // detector forward to the next approach leg.
                if (this.DetectorOrientation == clickedLegOrientation)
                {
                    this.DetectorOrientation = this.findNextApproachLeg(leg).Orientation;
                }
                this.SignalOrientation = clickedLegOrientation;
                this.RaiseEvent(new RoutedEventArgs(SelectableItemsAddDeleteEvent));
            }
        }

        /// <summary>
        /// Steps +1 through the sorted legs when driving on the right and -1 when driving on the
        /// left, wrapping at the ends. Example: 4 legs, index 3, driving on the right gives mod(4,
        /// 4) = 0, the first leg. findPreviousApproachLeg uses the opposite steps.
        /// </summary>
        private Leg findNextApproachLeg(Leg leg)
        {
            Site site = leg.Site;
            List<Leg> allLegs = site.SortedLegsWithApproachLanes.ToList();
            int legIndex = allLegs.IndexOf(leg);
            int nextIndex = legIndex;
            if (site.Driveonleft)
            {
                nextIndex = this.mod(legIndex -1, allLegs.Count);
            }
            else
            {
                nextIndex = this.mod(legIndex + 1, allLegs.Count);
            }            
            return allLegs[nextIndex];
        }

        private Leg findPreviousApproachLeg(Leg leg)
        {
            Site site = leg.Site;
            List<Leg> allLegs = site.SortedLegsWithApproachLanes.ToList();
            int legIndex = allLegs.IndexOf(leg);
            int previousIndex = legIndex;
            if (site.Driveonleft)
            {
                previousIndex = this.mod(legIndex + 1, allLegs.Count);
            }
            else
            {
                previousIndex = this.mod(legIndex - 1, allLegs.Count);
            }
            return allLegs[previousIndex];
        }

        /// <summary>
        /// C# % keeps the sign of the dividend, so -1 % 4 is -1; adding y turns it into 3, which
        /// gives wraparound from the first leg to the last. A y of zero throws
        /// DivideByZeroException.
        /// </summary>
        private int mod(int x, int y)
        {
            int r = x % y;
            if (r < 0) { r += y; }
            return r;
        }
    }
}
