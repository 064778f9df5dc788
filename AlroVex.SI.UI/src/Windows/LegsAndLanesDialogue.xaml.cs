/*
 * Edits a site's legs, lanes and vehicle movements and keeps them consistent with each other. When
 * the site is assigned, SitePropertyChanged serializes the legs, movement lanes and
 * origin-destination movements into memory streams, and DoRejectChanges restores them from those
 * streams when the user cancels an edited dialog. DoValidateChanges walks every leg and lane and
 * rejects configurations whose lane types, disciplines and movements disagree; along the way it
 * calls SetMovementLTRTypes, which rewrites movement-lane types from a lane's control settings.
 * The control handlers share the outsideModified flag: the PreviewMouseDown handlers clear it so
 * the change that follows is treated as user-made, and the handlers set it back once they have
 * acted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using AlroVex.SI.Data;
using AlroVex.SI.UI.Controls;
using Site = AlroVex.SI.Data.Site;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// Interaction logic for LegsAndLanesDialog.xaml
    /// </summary>
    public partial class LegsAndLanesDialog
    {
        /// <summary>
        /// Serialized copy of the site's legs, written in SitePropertyChanged; DoRejectChanges
        /// rewinds it to position 0 and reads it back. The next two streams hold the matching
        /// copies of Movement_vehicle_ltrs and Movement_vehicle_ods.
        /// </summary>
        private System.IO.MemoryStream _memstreamOriginalLegs = new System.IO.MemoryStream();
        private System.IO.MemoryStream _memstreamOriginalMovLTR = new System.IO.MemoryStream();
        private System.IO.MemoryStream _memstreamOriginalMovOD = new System.IO.MemoryStream();
        /// <summary>
        /// True means the next selection or click event came from code rather than the mouse. Each
        /// PreviewMouseDown handler sets it false, and SetMovementLTRTypes,
        /// selectorLane_SelectorItemClicked, checkboxExists_Click and
        /// comboboxTurnDestination_SelectionChanged set it back to true. Because it starts true,
        /// the handlers that test it do not act on selection changes raised while bindings first
        /// fill the controls.
        /// </summary>
        private bool outsideModified = true;

        /// <summary>
        /// Initializes a new instance of the LegsAndLanesDialog class.
        /// </summary>
        public LegsAndLanesDialog()
        {
            // The wait cursor stays until SitePropertyChanged clears it, which covers the time
            // until the site's data has been loaded and backed up.
            Mouse.OverrideCursor = Cursors.Wait;
            InitializeComponent();
        }


        /// <summary>
        /// Moves the lane selector to the neighbouring lane number in the current leg; F2 passes
        /// true and Shift+F2 passes false. When no lane has that number, it moves the leg selector
        /// instead: to the previous leg when going forward, and to the next leg when going back.
        /// </summary>
        private void ChangeLaneSelection(bool forward)
        {
            // Lane changes are refused while any bound input in the dialog has a validation error.
            if (HasInputError(this)) { return; }

            // The current lane comes from the view over the selector's DataContext; with no
            // current lane nothing moves.
            Lane myLane = (CollectionViewSource.GetDefaultView(selectorLane.DataContext).CurrentItem as Lane);

            if (myLane == null) { return; }

            Lane  newLane = null;
            // Offset to the wanted lane number: from current lane 3, forward looks for lane 4 and
            // backward looks for lane 2.
            int next = forward ? +1 : -1;

            // If several lanes share that number, the last one in SortedLanes wins; if none
            // matches, newLane stays null and the leg selector moves instead.
            foreach (Lane i in myLane.Leg.SortedLanes.Where(i => i.Laneno == myLane.Laneno + next))
            {
                newLane = i;
            }
                       
            // Refreshing first rebuilds the view from SelectableItems, so the move below works on
            // its current contents.
            ICollectionView view = CollectionViewSource.GetDefaultView(selectorLane.SelectableItems);
            view.Refresh();

            if (forward)
            {
                if (newLane == null)
                {
                    selectorLeg.MoveToPrevious();
                }
                else
                {
                    view.MoveCurrentTo(newLane);
                }
            }
            else
            {
                if (newLane == null)
                {
                    selectorLeg.MoveToNext();
                }
                else
                {
                    view.MoveCurrentTo(newLane);
                }
            }
        }

        /// <summary>
        /// Runs when the dialog's site changes. It loads each collection fully and serializes it,
        /// which gives DoRejectChanges a copy to restore. A stream that already holds an earlier
        /// copy (position past 0) is replaced rather than reused. WriteObject writes at the current
        /// position, so reusing the stream would leave the older copy at the start, which is where
        /// DoRejectChanges reads. For example, after a second site assignment the copy is written
        /// to fresh streams, and a later cancel restores the state from that second load.
        /// </summary>
        protected override void SitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            // Clears the wait cursor set by the constructor.
            Mouse.OverrideCursor = null;

            // Back up legs data
            DataContractSerializer serializerOriginalValues = new DataContractSerializer(typeof(List<Leg>));

            // Legs
            Site.Legs.LoadAll();

            // A position above 0 means this stream was written by an earlier call.
            if (_memstreamOriginalLegs.Position > 0)
            {
                _memstreamOriginalLegs = new System.IO.MemoryStream();
            }

            // ToList turns the loaded legs into a List<Leg>, the type this serializer was built
            // for; DoRejectChanges reads it back with a serializer for the same type.
            serializerOriginalValues.WriteObject(_memstreamOriginalLegs, Site.Legs.ToList());
            
            // Movement lanes (left, through and right movements)
            DataContractSerializer serializerOriginalValues2 = new DataContractSerializer(typeof(List<Movement_vehicle_ltr>));

            // The same load-then-snapshot sequence follows for the movement lanes, each with its
            // own stream and serializer.
            Site.Movement_vehicle_ltrs.LoadAll();

            if (_memstreamOriginalMovLTR.Position > 0)
            {
                _memstreamOriginalMovLTR = new System.IO.MemoryStream();
            }

            serializerOriginalValues2.WriteObject(_memstreamOriginalMovLTR, Site.Movement_vehicle_ltrs.ToList());

            // Movement OD (origin-destination pairs)
            DataContractSerializer serializerOriginalValues3 = new DataContractSerializer(typeof(List<Movement_vehicle_od>));

            // Third snapshot. DoRejectChanges restores the three in the same order: legs, then
            // movement lanes, then OD movements.
            Site.Movement_vehicle_ods.LoadAll();

            if (_memstreamOriginalMovOD.Position > 0)
            {
                _memstreamOriginalMovOD = new System.IO.MemoryStream();
            }

            serializerOriginalValues3.WriteObject(_memstreamOriginalMovOD, Site.Movement_vehicle_ods.ToList());
        }

        /// <summary>
        /// Runs before changes are accepted. It returns false after showing a single warning box
        /// for the first broken rule, and true when every leg passes. For each leg it checks every
        /// approach lane's type and discipline against its sibling lanes and the leg's OD
        /// movements, then the leg's short-lane make-up, then that each existing OD movement has a
        /// lane with a matching discipline. It also changes data: SetMovementLTRTypes is called for
        /// each approach lane and rewrites the types and slip sign control of that origin's
        /// movement lanes.
        /// </summary>
        protected override bool DoValidateChanges()
        {
            // Input errors are already flagged in the controls themselves, so no message is shown
            // here.
            if (HasInputError(this))
            {
                return false;
            }

            string msg;
            
            // Any exception thrown inside the checks is caught below, after which the method
            // returns true.
            try
            {
                foreach (Leg myLeg in Site.Legs)
                {
                    if (myLeg != null)
                    {
                        Site mySite = myLeg.Site;
                        // The leg's orientation is the origin of its movements, and it supplies
                        // the leg name in messages through enumSILegOrientationsUpperCase.
                        int myOrigin = myLeg.Orientation;

                        // msg is reset for each leg and is only filled just before a message is
                        // shown.
                        msg = "";
                        // HasShortlanes becomes true once any approach lane is not a short lane.
                        // HasLanesShortlaneOTL becomes true once any lane without an approach
                        // record is not a short lane. A leg where either flag stays false is
                        // rejected after the lane loop, unless the leg is one-way in the matching
                        // direction.
                        bool HasShortlanes = false;
                        bool HasLanesShortlaneOTL = false;

                        foreach (Lane l in myLeg.Lanes)
                        {
                            // Lanes with a LaneApproach are checked as approach lanes; the other
                            // lanes only feed the exit-lane flag in the else branch.
                            Lane_approach lane = l.LaneApproach;
                            if (lane != null)
                            {
                                int laneMovDisc = lane.Discipline;

                                // Rewrites this origin's movement-lane types from the lane's
                                // settings. Validation fails on the first lane that method
                                // rejects, and the method shows its own message.
                                if (!SetMovementLTRTypes(lane))
                                {
                                    return false;
                                }

                                int laneno = l.Laneno;
                                int DisplayedLaneNo = laneno;

                                // On drive-on-right sites, the lane number shown in messages is
                                // counted after the exit lanes. The expression reduces to laneno
                                // minus NumExitLanes: with 5 lanes, 2 of them exit lanes, lane 4
                                // is shown as 5 - 2 - (5 - 4) = 2.
                                if (!mySite.Driveonleft)
                                {
                                    DisplayedLaneNo = myLeg.Lanes.Count - myLeg.NumExitLanes - (myLeg.Lanes.Count - laneno);
                                }

                                int laneType = lane.Type;
                                int laneMovType = lane.LaneMovType;
                                // Any approach lane that is not a short lane sets the flag checked
                                // after the loop.
                                if (!l.HasShortlane)
                                {
                                    HasShortlanes = true;
                                }

                                // LaneMovType 1, 2 and 4 are the give-way, signalised and stop
                                // types handled in SetMovementLTRTypes, and 3 is checked as the
                                // continuous type. 0 and any other value skip these comparisons.
                                switch (laneMovType)
                                {
                                    case 1:
                                    case 2:
                                    case 4:
                                        // Application Rule: LANE TYPE MISMATCH
                                        if (lane.HasDisciplineLeft)
                                        {
                                            // Check against other lanes with LEFT discipline
                                            foreach (Lane i in myLeg.Lanes.Where(i => i.Leg_id == myLeg.Leg_id && i.Laneno != laneno))
                                            {
                                                // Only one discipline group is compared, chosen in
                                                // the order left, right, through. Another lane in
                                                // the leg that shares that discipline but has a
                                                // different lane type fails the check. Example: if
                                                // lane 1 is a left give-way lane (1) and lane 2 a
                                                // left stop lane (4), validation stops at whichever
                                                // of the two is checked first.
                                                if (i.LaneApproach != null && i.LaneApproach.HasDisciplineLeft && i.LaneApproach.LaneMovType != laneMovType)
                                                {
                                                    // The message opens with the slip-lane text chosen
                                                    // by lane type and ends with the matching-type text
                                                    // for the left discipline.
                                                    msg = FormatLaneTypeMismatchMessage(msg, laneType, laneMovType, myOrigin, DisplayedLaneNo, "msgboxtextLeftError");
                                                    showErrorMessage(msg);
                                                    return false;
                                                }
                                            }
                                        }
                                        else if (lane.HasDisciplineRight)
                                        {
                                            // Check against other lanes with RIGHT discipline
                                            foreach (Lane i in myLeg.Lanes.Where(i => i.Leg_id == myLeg.Leg_id && i.Laneno != laneno))
                                            {
                                                if (i.LaneApproach != null && i.LaneApproach.HasDisciplineRight && i.LaneApproach.LaneMovType != laneMovType)
                                                {
                                                    msg = FormatLaneTypeMismatchMessage(msg, laneType, laneMovType, myOrigin, DisplayedLaneNo, "msgboxtextRightError");
                                                    showErrorMessage(msg);
                                                    return false;
                                                }
                                            }
                                        }
                                        else if (lane.HasDisciplineThrough)
                                        {
                                            // Check against other lanes with THRU discipline
                                            foreach (Lane i in myLeg.Lanes.Where(i => i.Leg_id == myLeg.Leg_id && i.Laneno != laneno))
                                            {
                                                if (i.LaneApproach != null && i.LaneApproach.HasDisciplineThrough && i.LaneApproach.LaneMovType != laneMovType)
                                                {
                                                    msg = FormatLaneTypeMismatchMessage(msg, laneType, laneMovType, myOrigin, DisplayedLaneNo, "msgboxtextThruError");
                                                    showErrorMessage(msg);
                                                    return false;
                                                }
                                            }
                                        }
                                        break;

                                    // Continuous lanes are compared against every other lane in
                                    // the leg, not only against lanes of the same type.
                                    case 3:
                                        // Application Rule: CONTINUOUS LANE TYPE MISMATCH
                                        if (lane.IsContinuousThroughLane)
                                        {
                                            // Check against continuous lane discipline (THRU only)
                                            foreach (Lane i in myLeg.Lanes.Where(i => i.Leg_id == myLeg.Leg_id && i.Laneno != laneno))
                                            {
                                                // A continuous through lane is rejected when any
                                                // other through lane in the leg is not continuous.
                                                // So once one through lane is continuous, every
                                                // through lane must be.
                                                if (i.LaneApproach != null && i.LaneApproach.HasDisciplineThrough && !i.LaneApproach.IsContinuousThroughLane)
                                                {
                                                    msg = string.Format(TryFindResource("msgboxtextContinuousLaneTypeError") as String, (enumSILegOrientationsUpperCase)myOrigin, DisplayedLaneNo, TryFindResource("msgboxtextThruError") as String);
                                                    showErrorMessage(msg);
                                                    return false;
                                                }
                                            }
                                        }
                                        else if (lane.IsContinuousTurnLane)
                                        {
                                            if (lane.HasDisciplineLeft)
                                            {               
                                                // Check against continuous lane discipline (LEFT only)
                                                foreach (Lane i in myLeg.Lanes.Where(i => i.Leg_id == myLeg.Leg_id && i.Laneno != laneno))
                                                {
                                                    if (i.LaneApproach != null && i.LaneApproach.HasDisciplineLeft)
                                                    {
                                                        // The inner test reduces to IsContinuousTurnLane,
                                                        // because the outer test has already required left
                                                        // discipline: every other left lane must also be a
                                                        // continuous turn lane.
                                                        if (!(i.LaneApproach.IsContinuousTurnLane && i.LaneApproach.HasDisciplineLeft))
                                                        {
                                                            msg = string.Format(TryFindResource("msgboxtextContinuousLaneTypeError") as String, (enumSILegOrientationsUpperCase)myOrigin, DisplayedLaneNo, TryFindResource("msgboxtextLeftError") as String);
                                                            showErrorMessage(msg);
                                                            return false;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (lane.HasDisciplineRight)
                                            {
                                                // Check against continuous lane discipline (RIGHT only)
                                                foreach (Lane i in myLeg.Lanes.Where(i => i.Leg_id == myLeg.Leg_id && i.Laneno != laneno))
                                                {
                                                    if (i.LaneApproach != null && i.LaneApproach.HasDisciplineRight)
                                                    {
                                                        if (!(i.LaneApproach.IsContinuousTurnLane && i.LaneApproach.HasDisciplineRight))
                                                        {
                                                            msg = string.Format(TryFindResource("msgboxtextContinuousLaneTypeError") as String, (enumSILegOrientationsUpperCase)myOrigin, DisplayedLaneNo, TryFindResource("msgboxtextRightError") as String);
                                                            showErrorMessage(msg);
                                                            return false;
                                                        }
                                                    }
                                                }
                                            }                                            
                                        }
                                        break;
                                }

                                // Application Rule: LEFT LANE  DISCIPLINE MISMATCH
                                if (lane.HasDisciplineLeft)
                                {
                                    // The three checks below require, for each discipline the lane
                                    // has, at least one OD movement from this origin with the
                                    // matching turn designation (0 left, 1 through, 2 right) that
                                    // is both SoftExists and Exists.
                                    bool found = false;

                                    // Ensure that at least one left turn movement exists from this origin
                                    foreach (Movement_vehicle_od od in mySite.Movement_vehicle_ods.Where(i => i.Site_id == mySite.Site_id
                                                                 && i.Origin == myOrigin
                                                                 && i.Turndesignation == 0))
                                    {
                                        // Both flags must be set; a movement with only one of them
                                        // does not count.
                                        if (od.SoftExists && od.Exists)
                                        {
                                            found = true;
                                        }
                                    }

                                    if (!found)
                                    {
                                        msg = String.Format(TryFindResource("msgboxtextLaneDiscNotMatchingMovmDefError") as String,
                                                                    (enumSILegOrientationsUpperCase) myOrigin, DisplayedLaneNo, TryFindResource("msgboxtextLeftError") as String);

                                        showErrorMessage(msg);
                                        return false;
                                    }
                                }

                                // Application Rule: THRU LANE  DISCIPLINE MISMATCH
                                if (lane.HasDisciplineThrough)
                                {
                                    bool found = false;

                                    // Ensure that at least one through movement exists from this origin
                                    foreach (Movement_vehicle_od od in mySite.Movement_vehicle_ods.Where(i => i.Site_id == mySite.Site_id
                                                                && i.Origin == myOrigin
                                                                && i.Turndesignation == 1))
                                    {
                                        if (od.SoftExists && od.Exists)
                                        {
                                            found = true;
                                        }
                                    }

                                    if (!found)
                                    {
                                        msg = String.Format(TryFindResource("msgboxtextLaneDiscNotMatchingMovmDefError") as String,
                                                             (enumSILegOrientationsUpperCase) myOrigin, DisplayedLaneNo, TryFindResource("msgboxtextThruError") as String);

                                        showErrorMessage(msg);
                                        return false;
                                    }
                                }

                                // Application Rule: RIGHT LANE  DISCIPLINE MISMATCH
                                if (lane.HasDisciplineRight)
                                {
                                    bool found = false;

                                    // Ensure that at least one right turn movement exists from this origin
                                    foreach (Movement_vehicle_od od in mySite.Movement_vehicle_ods.Where(i => i.Site_id == mySite.Site_id
                                                                && i.Origin == myOrigin
                                                                && i.Turndesignation == 2))
                                    {
                                        if (od.SoftExists && od.Exists)
                                        {
                                            found = true;
                                        }
                                    }

                                    if (!found)
                                    {
                                        msg = String.Format(TryFindResource("msgboxtextLaneDiscNotMatchingMovmDefError") as String,
                                                            (enumSILegOrientationsUpperCase) myOrigin, DisplayedLaneNo, TryFindResource("msgboxtextRightError") as String);
                                        showErrorMessage(msg);
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                if (!l.HasShortlane)
                                {
                                    HasLanesShortlaneOTL = true;
                                }
                            }
                        }

                        // The leg fails if every approach lane is a short lane, unless it is a
                        // one-way exit. It also fails if every exit lane is a short lane, unless
                        // it is a one-way approach. A leg with no lanes of a kind also leaves that
                        // flag false.
                        if (!HasShortlanes && !myLeg.IsOneWayExit)
                        {
                            msg = String.Format(TryFindResource("msgboxtextAllApproachLanesShortLanesError") as String, (enumSILegOrientationsUpperCase)myOrigin);
                            showErrorMessage(msg);
                            return false;
                        }
                        if (!HasLanesShortlaneOTL && !myLeg.IsOneWayApproach)
                        {
                            msg = string.Format(TryFindResource("msgboxtextAllExitLanesShortLanesError") as String, (enumSILegOrientationsUpperCase)myOrigin);
                            showErrorMessage(msg);
                            return false;
                        }

                        // Application Rule: MOVEMENT  DISCIPLINE MISMATCH
                        // Check whether disciplines have been set for banned movements
                        bool onSPUIFreewayOffRampFlaringSection = false;

                        // On SPUI sites, a leg facing the freeway orientation or its opposite is
                        // exempt from the through-lane check below. The opposite is found by
                        // adding or subtracting 4: orientation 6 gives 2, and orientation 1 gives
                        // 5.
                        if (mySite.IsSPUI)
                        {
                            int oppositeSideOrientation = ((int)mySite.Freeway.Orientation >= 4) ? (int)mySite.Freeway.Orientation - 4 : (int)mySite.Freeway.Orientation + 4;
                            if (mySite.Freeway.Orientation == myOrigin
                                || oppositeSideOrientation == myOrigin)
                            {
                                onSPUIFreewayOffRampFlaringSection = true;
                            }
                        }

                        // This reverses the lane checks above. Each movement from this origin that
                        // is both SoftExists and Exists needs at least one approach lane in the
                        // leg with the matching discipline, unless the leg is a one-way exit.
                        foreach (Movement_vehicle_od movm in mySite.Movement_vehicle_ods.Where(
                                        i => i.Site_id == mySite.Site_id
                                        && i.Origin == myOrigin
                                        && i.SoftExists && i.Exists))
                        {
                            if (movm != null)
                            {
                                bool foundLane_LEFT = false;
                                bool foundLane_THRU = false;
                                bool foundLane_RGHT = false;

                                // Turndesignation picks the discipline to look for; values other
                                // than 0, 1 and 2 are not checked.
                                int myDestination = movm.Turndesignation;

                                switch (myDestination)
                                {
                                    // LEFT turn
                                    case 0:
                                        {
                                            foreach (Lane ll in myLeg.Lanes)
                                            {
                                                Lane_approach LAtemp = ll.LaneApproach;
                                                if (LAtemp != null)
                                                {
                                                    if (LAtemp.HasDisciplineLeft)
                                                    {
                                                        foundLane_LEFT = true;
                                                    }
                                                }
                                            }
                                                if (foundLane_LEFT == false && !myLeg.IsOneWayExit)
                                                {
                                                    msg = String.Format(TryFindResource("msgboxtextMovmDefNotMatchingLaneDiscError") as String,
                                                                        (enumSILegOrientationsUpperCase)myOrigin, TryFindResource("msgboxtextLeftError") as String);
                                                    showErrorMessage(msg);
                                                    return false;
                                                }
                                                break;
                                        }
                                    // THRU turn
                                    case 1:
                                        {
                                            // check for mismatching turning movement
                                            foreach (Lane ll in myLeg.Lanes)
                                            {
                                                Lane_approach LAtemp = ll.LaneApproach;
                                                if (LAtemp != null)
                                                {
                                                    if (LAtemp.HasDisciplineThrough)
                                                    {
                                                        foundLane_THRU = true;
                                                    }
                                                }
                                            }

                                            // The SPUI freeway-leg exemption counts as a found
                                            // through lane; on these legs SetMovementLTRTypes
                                            // forbids through lanes.
                                            if (onSPUIFreewayOffRampFlaringSection)
                                            {
                                                foundLane_THRU = true;
                                            }                                            
                                            
                                                if (foundLane_THRU == false && !myLeg.IsOneWayExit)
                                                {
                                                    msg = String.Format(TryFindResource("msgboxtextMovmDefNotMatchingLaneDiscError") as String,
                                                                 (enumSILegOrientationsUpperCase)myOrigin, TryFindResource("msgboxtextThruError") as String);
                                                    showErrorMessage(msg);
                                                    return false;
                                                }
                                                break;
                                        }
                                    // RGHT turn
                                    case 2:
                                        {
                                            // check for mismatching turning movement
                                            foreach (Lane ll in myLeg.Lanes)
                                            {
                                                Lane_approach LAtemp = ll.LaneApproach;
                                                if (LAtemp != null)
                                                {
                                                    if (LAtemp.HasDisciplineRight)
                                                    {
                                                        foundLane_RGHT = true;
                                                    }
                                                }
                                            }
                                                if (foundLane_RGHT == false && !myLeg.IsOneWayExit)
                                                {
                                                    msg = String.Format(TryFindResource("msgboxtextMovmDefNotMatchingLaneDiscError") as String,
                                                                            (enumSILegOrientationsUpperCase)myOrigin, TryFindResource("msgboxtextRightError") as String);
                                                    showErrorMessage(msg);
                                                    return false;
                                                }
                                                break;
                                        }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            // Reached when every leg passes, and also after a caught exception.
            return true;
        }

        /// <summary>
        /// Builds the lane-type mismatch text: a slip-lane sentence chosen by lane type and
        /// movement type, followed by the matching-type sentence that names the discipline.
        /// laneType 1 with movement type 1 picks the give-way text, 1 with 4 picks the stop text,
        /// and laneType 2 picks the signalised text whatever the movement type. Any other
        /// combination keeps the incoming msg, which the callers pass empty, so only the second
        /// sentence remains.
        /// </summary>
        private string FormatLaneTypeMismatchMessage(string msg, int laneType, int laneMovType, int myOrigin, int displayedLaneNo, string disciplineResourceKey)
        {
            if (laneType == 1 && laneMovType == 1)
            {
                msg = string.Format(TryFindResource("msgboxtextSlipGivewayYieldLaneTypeError") as String, (enumSILegOrientationsUpperCase)myOrigin, displayedLaneNo);
            }
            else if (laneType == 1 && laneMovType == 4)
            {
                msg = string.Format(TryFindResource("msgboxtextSlipStopLaneTypeError") as String, (enumSILegOrientationsUpperCase)myOrigin, displayedLaneNo);
            }
            else if (laneType == 2)
            {
                msg = string.Format(TryFindResource("msgboxtextSlipSignalisedLaneTypeError") as String, (enumSILegOrientationsUpperCase)myOrigin, displayedLaneNo);
            }

            // The discipline name comes from the resource key the caller passes, for example
            // msgboxtextLeftError for a conflict between left lanes.
            msg += string.Format(TryFindResource("msgboxtextMatchingLaneTypeError") as String, TryFindResource(disciplineResourceKey) as String);

            return msg;
        }

        /// <summary>
        /// Restores the site's data from the snapshots when the user cancels an edited dialog, then
        /// lets the base class finish. Each collection is cleared and submitted, then the
        /// deserialized copies are added and submitted, so the context ends up holding the copies
        /// taken in SitePropertyChanged.
        /// </summary>
        protected override void DoRejectChanges()
        {
            // Restoring needs a data context to submit through; without one the method throws
            // before touching any data.
            if (ProjectContext == null)
            {
                throw new InvalidOperationException();
            }

            // An unedited dialog still matches the snapshots, so only the base class runs.
            if (DialogEdited) // Revert to original data
            {
                // Submitting right after Clear applies the emptied collection before the copies
                // are added back.
                Site.Legs.Clear();
                ProjectContext.SubmitChanges(ConflictMode.ContinueOnConflict);

                DataContractSerializer serializerNewValues = new DataContractSerializer(typeof(List<Leg>));
                // WriteObject left the stream at its end, so it must be rewound or ReadObject
                // would find nothing to read.
                _memstreamOriginalLegs.Position = 0;
                // The restored legs are new objects read from the stream, not the instances that
                // were edited.
                List<Leg> lstNewValues = (List<Leg>)serializerNewValues.ReadObject(_memstreamOriginalLegs);
                Site.Legs.AddRange(lstNewValues);
                ProjectContext.SubmitChanges(ConflictMode.ContinueOnConflict);
                
                // Geometry derived from the legs is invalidated once the legs are back, before the
                // movement collections are restored.
                Site.InvalidateSiteGeometry();

                // The same clear, submit, read, add, submit sequence follows for the movement
                // lanes and then for the OD movements.
                Site.Movement_vehicle_ltrs.Clear();
                ProjectContext.SubmitChanges(ConflictMode.ContinueOnConflict);

                DataContractSerializer serializerNewValues2 = new DataContractSerializer(typeof(List<Movement_vehicle_ltr>));
                _memstreamOriginalMovLTR.Position = 0;
                List<Movement_vehicle_ltr> lstNewValues2 = (List<Movement_vehicle_ltr>)serializerNewValues2.ReadObject(_memstreamOriginalMovLTR);
                Site.Movement_vehicle_ltrs.AddRange(lstNewValues2);
                ProjectContext.SubmitChanges(ConflictMode.ContinueOnConflict);

                Site.Movement_vehicle_ods.Clear();
                ProjectContext.SubmitChanges(ConflictMode.ContinueOnConflict);

                DataContractSerializer serializerNewValues3 = new DataContractSerializer(typeof(List<Movement_vehicle_od>));
                _memstreamOriginalMovOD.Position = 0;
                List<Movement_vehicle_od> lstNewValues3 = (List<Movement_vehicle_od>)serializerNewValues3.ReadObject(_memstreamOriginalMovOD);
                Site.Movement_vehicle_ods.AddRange(lstNewValues3);
                ProjectContext.SubmitChanges(ConflictMode.ContinueOnConflict);
            }

            base.DoRejectChanges();
        }

        /// <summary>
        /// Recomputes the current lane's movement-lane types when the user picks a lane type. It
        /// acts only when the preceding mouse press cleared outsideModified and the dialog is
        /// already edited. The boolean result and any exception are discarded, so a rejected type
        /// shows its message but the selection stays.
        /// </summary>
        private void comboboxLaneType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!outsideModified && DialogEdited)
            {
                try
                {
                    Lane_approach myLaneApproach = CollectionViewSource.GetDefaultView(comboboxLaneType.DataContext).CurrentItem as Lane_approach;

                    if (myLaneApproach != null)
                    {
                        SetMovementLTRTypes(myLaneApproach);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Depth-first search of the visual tree for the first descendant of type childItem. Each
        /// child is tested before its own children are searched, and null is returned when nothing
        /// matches.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj)
        where childItem : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);

                if (child != null && child is childItem)
                    return (childItem)child;
                else
                {
                    childItem childOfChild = FindVisualChild<childItem>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }

            return null;
        }

        /// <summary>
        /// Highlights the movements in the movement list that the lane approach's discipline
        /// serves, and refreshes the approach's MonitoredDiscipline. Discipline values map to turn
        /// designations as coded below: 1 through, 2 left, 3 right, 4 through and left, 5 through
        /// and right, 6 left and right, 7 all three. Only existing movements are highlighted; all
        /// others get their background cleared. A discipline outside 1 to 7 leaves every background
        /// as it was.
        /// </summary>
        private void listboxMovDef_UpdateSelection(Lane_approach LA)
        {
            int discipline = LA.Discipline;

            if (DialogEdited)
            {
                // Setting 0 first makes the next assignment a change from 0, even when the
                // discipline value is the same as before.
                LA.MonitoredDiscipline = 0;
            }

            LA.MonitoredDiscipline = discipline;

            Lane lane = LA.Lane;
            Leg leg = lane.Leg;
            int myOrigin = leg.Orientation;

            try
            {
                SolidColorBrush servedMovementBrush = Brushes.PeachPuff;

                foreach (Movement_vehicle_od i in listboxMovDef.Items)
                {
                    // The container, content presenter and named template parts are looked up
                    // again for each item. An exception, for example from an item whose container
                    // has not been generated, ends the loop and leaves the remaining items
                    // unchanged.
                    ListBoxItem myItem = listboxMovDef.ItemContainerGenerator.ContainerFromItem(i) as ListBoxItem;

                    ContentPresenter contentPresenter = FindVisualChild<ContentPresenter>(myItem);

                    DataTemplate contentTemplate = contentPresenter.ContentTemplate;

                    Canvas cvMovementLaneDestDemand = contentTemplate.FindName("canvasODmovements", contentPresenter) as Canvas;

                    Border border = myItem.Template.FindName("border", myItem) as Border;

                    // Example: discipline 4 colours the existing through (1) and left (0)
                    // movements and clears the right-turn one.
                    switch (discipline)
                    {
                        case 1:
                            {
                                if (i.Turndesignation == 1 && i.Exists)
                                {
                                    border.Background = servedMovementBrush;
                                }
                                else
                                {
                                    border.Background = null;
                                }
                            }
                            break;

                        case 2:
                            {
                                if (i.Turndesignation == 0 && i.Exists)
                                {
                                    border.Background = servedMovementBrush;
                                }
                                else
                                {
                                    border.Background = null;
                                }
                            }
                            break;

                        case 3:
                            {
                                if (i.Turndesignation == 2 && i.Exists)
                                {
                                    border.Background = servedMovementBrush;
                                }
                                else
                                {
                                    border.Background = null;
                                }
                            }

                            break;

                        case 4:
                            {
                                if (i.Exists && (i.Turndesignation == 1 || i.Turndesignation == 0))
                                {
                                    border.Background = servedMovementBrush;
                                }
                                else
                                {
                                    border.Background = null;
                                }
                            }
                            break;

                        case 5:
                            {
                                if (i.Exists && (i.Turndesignation == 1 || i.Turndesignation == 2))
                                {
                                    border.Background = servedMovementBrush;
                                }
                                else
                                {
                                    border.Background = null;
                                }
                            }
                            break;

                        case 6:
                            {
                                if (i.Exists && (i.Turndesignation == 0 || i.Turndesignation == 2))
                                {
                                    border.Background = servedMovementBrush;
                                }
                                else
                                {
                                    border.Background = null;
                                }
                            }
                            break;

                        case 7:
                            {
                                if (i.Exists && (i.Turndesignation == 1 || i.Turndesignation == 2 || i.Turndesignation == 0))
                                {
                                    border.Background = servedMovementBrush;
                                }
                                else
                                {
                                    border.Background = null;
                                }
                            }
                            break;
                    }

                    border.LoadAll();
                }
            }
            catch
            {
            }
        }
    
        /// <summary>
        /// Reacts to a discipline change for the current lane. It refreshes the highlights and the
        /// warning, and when the change followed a mouse press in an edited dialog, it rewrites the
        /// origin's movement-lane types.
        /// </summary>
        private void listboxLaneDiscipline_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                Lane_approach myLaneApproach = CollectionViewSource.GetDefaultView(listboxLaneDiscipline.DataContext).CurrentItem as Lane_approach;
 
                if (myLaneApproach != null)
                {
                    // Lane Discipline (left, through and right)
                    if (myLaneApproach.Lane.Leg.NumApproachLanes == 1 && myLaneApproach.Lane.Leg.IsTwoWay)
                    {
                        // For a two-way leg with a single approach lane, the leg selector is
                        // stepped forward and straight back, so it ends on the same leg after
                        // passing through a leg change.
                        selectorLeg.MoveToNext();
                        selectorLeg.MoveToPrevious();
                    }

                    listboxMovDef_UpdateSelection(myLaneApproach);

                    // Handle the message to indicate configuration failing requirements
                    HandleWarning(myLaneApproach);

                    // Only mouse-driven changes rewrite movement types; SetMovementLTRTypes then
                    // sets outsideModified back to true.
                    if (!outsideModified && DialogEdited)
                    {
                        SetMovementLTRTypes(myLaneApproach);
                    }
                }
                else
                {
                    // handle the message to indicate configuration failing requirements
                    textblockWarning.Visibility = Visibility.Collapsed;                
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adjusts the movement list for a lane on an SPUI freeway leg, meaning a leg whose
        /// orientation equals the freeway's or its opposite (4 apart); for other legs it returns at
        /// once. For each item with a generated container, it collapses the second entry of the
        /// turn destination combo box and hides the whole item when the movement's LocalDestination
        /// is 4.
        /// </summary>
        private void HandleFreeway(Lane_approach LA)
        {
            Site site = LA.Lane.Leg.Site;

            int FWOpositeOrientation = ((int)site.Freeway.Orientation >= 4) ? (int)site.Freeway.Orientation - 4 : (int)site.Freeway.Orientation + 4;

            if (!(site.Freeway.Orientation == LA.Lane.Leg.Orientation || FWOpositeOrientation == LA.Lane.Leg.Orientation))
            {
                return;
            }
            
            // If we are here we have an off ramp to a parallel leg
            foreach (Movement_vehicle_od i in listboxMovDef.Items)
            {
                ListBoxItem myItem = listboxMovDef.ItemContainerGenerator.ContainerFromItem(i) as ListBoxItem;

                // Items the list has not generated yet have no container to adjust, so they are
                // skipped.
                if (myItem == null)
                {
                    continue;
                }

                ContentPresenter contentPresenter = FindVisualChild<ContentPresenter>(myItem);
                DataTemplate contentTemplate = contentPresenter.ContentTemplate;

                ComboBox comboboxTurnDestination = contentTemplate.FindName("comboboxTurnDestination", contentPresenter) as ComboBox;

                // Index 1 is taken by position among the combo box's items; the hiding is
                // reapplied each time the list's selection changes.
                ComboBoxItem comboitem = comboboxTurnDestination.Items[1] as ComboBoxItem;
                comboitem.Visibility = Visibility.Collapsed;

                if (i.LocalDestination == 4)
                {
                    myItem.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Validates the lane approach's settings and, if they are accepted, writes the lane's
        /// control type into the origin's movement lanes. It shows a message and returns false in
        /// these cases: an unshared through slip lane on a non-roundabout site, a through lane on
        /// an SPUI freeway leg, a signalised type on a site that is neither signals nor SPUI, or a
        /// shared continuous type. Otherwise, each non-banned movement lane that matches one of the
        /// approach's disciplines takes Type and Signcontrol_slip from the table in the switch
        /// below.
        /// </summary>
        private bool SetMovementLTRTypes(Lane_approach LA)
        {
            // Set first so that every exit path, including the error returns, marks the pending
            // mouse action as handled.
            outsideModified = true;

            // Message is used to store possible error encountered
            string msg = "";

            int laneType = LA.Type;
            int laneMovType = LA.LaneMovType;
            int laneMovDisc = LA.Discipline;

            // a- LA.Type is the type of sign control settings
            // b- LA.LaneMovType is the type of lane type combining turn movements
            // c- LA.Discipline is the set of lane disciplines used
            Leg leg = LA.Lane.Leg;
            int myOrigin = leg.Orientation;
            Site site = leg.Site;

            int lane = LA.Lane.Laneno;
            int DisplayedLaneNo = lane;
            if (!site.Driveonleft)
            {
                DisplayedLaneNo = leg.Lanes.Count - leg.NumExitLanes - (leg.Lanes.Count - LA.Lane.Laneno);
            }

            int myType2 = 0;
            int mySlipControl = 0;

            // An unshared through slip lane is refused outside roundabout variants. The message
            // opens with the give-way or stop text when the type is 1 or 4, and always ends with
            // the through-only text.
            if (LA.HasDisciplineThrough && LA.IsSlipLane && !site.IsRoundaboutVariant && !LA.IsSharedLane)
            {
                if (laneMovType == 1)
                {
                    msg = string.Format(TryFindResource("msgboxtextSlipGivewayYieldLaneTypeError") as String, (enumSILegOrientationsUpperCase)myOrigin, DisplayedLaneNo);
                }
                else if (laneMovType == 4)
                {
                    msg = string.Format(TryFindResource("msgboxtextSlipStopLaneTypeError") as String, (enumSILegOrientationsUpperCase)myOrigin, DisplayedLaneNo);
                }

                // This error check prevents mix of slip lanes with determinate control lanes
                msg += TryFindResource("msgboxtextLaneTypeThruOnlyMovmError");

                showErrorMessage(msg);

                return false;
            }

            // Case when using SPUI off-ramps require IsSignals anyway
            if (site.IsSPUI)
            {
                // Opposite of the freeway orientation, 4 apart: freeway orientation 5 gives 1, and
                // 2 gives 6.
                int FWOpositeOrientation = ((int)site.Freeway.Orientation >= 4) ? (int)site.Freeway.Orientation - 4 : (int)site.Freeway.Orientation + 4;

                if (site.Freeway.Orientation == myOrigin || FWOpositeOrientation == myOrigin)
                {
                    // Prevent configuration for THRU lanes in SPUI off ramps
                    if (LA.HasDisciplineThrough)
                    {
                        msg = string.Format(TryFindResource("msgboxtextNoThruLanesOnFreewayOffRampsError") as String, (enumSILegOrientationsUpperCase)myOrigin, DisplayedLaneNo);
                        showErrorMessage(msg);

                        return false;
                    }

                    // On these legs, every through movement lane from this origin becomes Type 2
                    // with slip control 0, whatever the lane's own type; mySlipControl is still 0
                    // at this point. The loop at the end cannot overwrite these values, because a
                    // through discipline has already returned above.
                    foreach (Movement_vehicle_ltr mov_ltr in site.Movement_vehicle_ltrs.Where(i => i.Site_id == site.Site_id &&
                                                                                                   i.Origin == myOrigin &&
                                                                                                   i.Turn_designation == 1))
                    {
                        if (mov_ltr != null)
                        {
                            mov_ltr.Type = 2;
                            mov_ltr.Signcontrol_slip = mySlipControl;
                        }
                    }
                }
            }

            // Maps the lane type to the movement-lane Type and slip sign control. 0 gives 0/0, 1
            // gives 1/0, 4 gives 1/1, 2 gives 0/0 on signal or SPUI sites and an error elsewhere,
            // and 3 gives 2/0 unless the lane is shared. Any other value leaves both at 0.
            switch (laneMovType)
            {
                case 0:
                    {
                        // Determinate
                        myType2 = 0;
                        break;
                    }

                case 1:
                    {
                        // yield/Give way  // Priority
                        myType2 = 1;
                        mySlipControl = 0;
                        break;
                    }

                case 4:
                    {
                        // Stop
                        myType2 = 1;
                        mySlipControl = 1;
                        break;
                    }

                case 2:
                    {
                        // Signalised
                        if (site.IsSignals || site.IsSPUI)
                        {
                            myType2 = 0;
                        }
                        else
                        {
                            msg = string.Format(TryFindResource("msgboxtextSiteTypeForSignalisedSlipError") as String, (enumSILegOrientationsUpperCase)myOrigin, DisplayedLaneNo);
                            showErrorMessage(msg);
                            return false;
                        }
                        break;
                    }
                case 3:
                    {
                        if (LA.IsSharedLane)
                        {
                            msg = string.Format(TryFindResource("msgboxtextExclusiveContinuousLaneTypeError") as String, (enumSILegOrientationsUpperCase)myOrigin, DisplayedLaneNo);
                            showErrorMessage(msg);

                            return false;
                        }
                        else
                        {
                            myType2 = 2;
                        }

                        break;
                    }
            }

            // Movement lanes marked SoftBanned keep their values. A turn takes the computed values
            // only if the lane can act as that kind of slip (for left and right) or is not shared
            // (for through); otherwise both fields are reset to 0. Example: a stop lane (type 4)
            // with left discipline and CanBeLeftSlip gives the left movement Type 1 and
            // Signcontrol_slip 1; the same lane without CanBeLeftSlip gives 0 and 0.
            foreach (Movement_vehicle_ltr i in site.Movement_vehicle_ltrs.Where(i => i.Site_id == site.Site_id && i.Origin == myOrigin && i.SoftBanned == false))
            {
                if (LA.HasDisciplineLeft && i.Turn_designation == 0)
                {
                    i.Type = (LA.CanBeLeftSlip == true) ? myType2 : 0;
                    i.Signcontrol_slip = (LA.CanBeLeftSlip == true) ? mySlipControl : 0;
                }

                if (LA.HasDisciplineThrough && i.Turn_designation == 1)
                {
                    i.Type = (LA.IsSharedLane == false) ? myType2 : 0;
                    i.Signcontrol_slip = (LA.IsSharedLane == false) ? mySlipControl : 0;
                }

                if (LA.HasDisciplineRight && i.Turn_designation == 2)
                {
                    i.Type = (LA.CanBeRightSlip == true) ? myType2 : 0;
                    i.Signcontrol_slip = (LA.CanBeRightSlip == true) ? mySlipControl : 0;
                }
            }
            return true;
        }

        /// <summary>
        /// Every lane configuration error is shown through this one warning box, with a shared
        /// caption resource.
        /// </summary>
        private void showErrorMessage(string msg)
        {
            MessageBox.Show(msg, TryFindResource("msgboxtextLaneConfigErrorCaption") as String, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// Clearing the flag on mouse press marks the selection change that follows as user-driven.
        /// </summary>
        private void comboboxLaneType_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            outsideModified = false;
        }

        /// <summary>
        /// Same user-driven marker, here for the discipline list.
        /// </summary>
        private void listboxLaneDiscipline_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            outsideModified = false;
        }

        /// <summary>
        /// After the user changes a movement's destination, this lets the leg recompute its lane
        /// disciplines for this origin. It then pushes the current approach's new discipline into
        /// the discipline list, whose index equals the discipline value.
        /// </summary>
        private void comboboxTurnDestination_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Lane lane = (CollectionViewSource.GetDefaultView(selectorLane.DataContext).CurrentItem as Lane);

            if (lane != null)
            {
                Leg leg = lane.Leg;
                Lane_approach myLaneApproach = null;

                myLaneApproach = lane.LaneApproach;
                if (myLaneApproach != null)
                {
                    if (!outsideModified)
                    {
                        // Reset lane discipline 
                        leg.AutomaticChangeOfLaneDisciplines(Site, leg.Orientation, false);
                        // outsideModified is still false while SelectedIndex changes, so a
                        // resulting listboxLaneDiscipline_SelectionChanged treats the change as
                        // user-driven and, in an edited dialog, rewrites the movement-lane types.
                        listboxLaneDiscipline.SelectedIndex = myLaneApproach.Discipline;
                        outsideModified = true;
                    }

                    // The highlights and the warning are refreshed whether or not the change was
                    // user-driven.
                    listboxMovDef_UpdateSelection(myLaneApproach);

                    HandleWarning(myLaneApproach);
                }
            }
        }

        /// <summary>
        /// Runs when lanes are added to or deleted from the lane selector. It marks the dialog
        /// edited, so DoRejectChanges restores the snapshots on cancel, then recomputes the leg's
        /// lane disciplines and updates the warning for the current lane.
        /// </summary>
        private void selectorLane_SelectableItemsAddDelete(object sender, RoutedEventArgs e)
        {
            if (DialogEdited == false)
            {
                SetValue(DialogEditedProperty, true);
            }

            ICollectionView view = CollectionViewSource.GetDefaultView(selectorLane.SelectableItems);
            
            // Requires a current lane in the view, since its Leg is read straight away.
            Lane lane = (view.CurrentItem as Lane);
            // -1 is passed here where the other callers pass the leg's orientation.
            lane.Leg.AutomaticChangeOfLaneDisciplines(Site, -1, false);

            HandleWarning(lane.LaneApproach);
        }

        /// <summary>
        /// Clicking a lane in the selector drops any pending user-driven state and shows the
        /// warning for the newly current lane.
        /// </summary>
        private void selectorLane_SelectorItemClicked(object sender, RoutedEventArgs e)
        {
            outsideModified = true;

            ICollectionView view = CollectionViewSource.GetDefaultView(selectorLane.SelectableItems);
            Lane lane = (view.CurrentItem as Lane);

            HandleWarning(lane.LaneApproach);
      }

        /// <summary>
        /// Same user-driven marker, here for a movement's turn destination.
        /// </summary>
        private void comboboxTurnDestination_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            outsideModified = false;
        }

        /// <summary>
        /// Handles a movement's exists checkbox. It will not let every movement in the list be
        /// removed: in that case it shows a message and re-checks the box. On a user-driven click
        /// it recomputes the leg's lane disciplines and syncs the discipline list. It then
        /// refreshes the highlights for approach lanes and the warning, and finally sets
        /// outsideModified back to true.
        /// </summary>
        private void checkboxExists_Click(object sender, RoutedEventArgs e)
        {
            ICollectionView view = CollectionViewSource.GetDefaultView(selectorLane.SelectableItems);
            Lane lane = (view.CurrentItem as Lane);
            Leg leg = lane.Leg;

            // Check if all movements were banned and if true then return error message
            // and bounce back to previous state
            bool allMovementsAreBanned = true;
            
            foreach (Movement_vehicle_od i in listboxMovDef.Items)
            {
                if (i.Exists == true)
                {
                    allMovementsAreBanned = false;
                }
            }

            // Setting IsChecked back to true undoes the uncheck in the control when no movement
            // would be left.
            if (allMovementsAreBanned)
            {
                string msg = String.Format(TryFindResource("msgboxtextAllMovmBannedError") as String, (enumSILegOrientationsUpperCase)leg.Orientation);
                showErrorMessage(msg);
                (sender as System.Windows.Controls.CheckBox).IsChecked = true;
                return;
            }

            if (!outsideModified)
            {
                // Ensure that the current selected state for the through movements checkbox (1 or 0) is respected.
                // This fixes the issue of changing in designation lane setting "Z-setting"
                bool throughMovementStateChecked = false;

                // Only a checked box can set the flag. It becomes true when the clicked box
                // belongs to a movement whose destination equals its origin, which the comment
                // above treats as a through movement. The flag is then passed to
                // AutomaticChangeOfLaneDisciplines.
                if ((sender as System.Windows.Controls.CheckBox).IsChecked == true)
                {
                    // Cycle through
                    foreach (Movement_vehicle_od i in listboxMovDef.Items)
                    {
                        // Checking for through movements from among all possible movements during an edit step
                        if (i.Destination == i.Origin)
                        {
                            ListBoxItem myItem = listboxMovDef.ItemContainerGenerator.ContainerFromItem(i) as ListBoxItem;

                            ContentPresenter contentPresenter = FindVisualChild<ContentPresenter>(myItem);

                            DataTemplate contentTemplate = contentPresenter.ContentTemplate;

                            CheckBox checkBox = contentTemplate.FindName("checkboxExists", contentPresenter) as CheckBox;

                            // movement nominated for being edited in UI
                            if (sender as CheckBox == checkBox)
                            {
                                throughMovementStateChecked = true;
                            }
                        }
                    }
                }

                // Perform automatic change of lane disciplines but
                // reinforce the state of the current checkbox for generic cases
                leg.AutomaticChangeOfLaneDisciplines(Site, leg.Orientation, throughMovementStateChecked);

                // Only approach lanes have a discipline to show, so the list is synced only for
                // them.
                if (lane.Approachlane)
                {
                    listboxLaneDiscipline.SelectedIndex = lane.LaneApproach.Discipline;
                }
            }

            if (lane.Approachlane)
            {
                listboxMovDef_UpdateSelection(lane.LaneApproach);
            }

            HandleWarning(lane.LaneApproach);
            
            // Reset last, so the SelectedIndex change above was still handled as user-driven.
            outsideModified = true;
        }

        /// <summary>
        /// Same user-driven marker, here for a movement's exists checkbox.
        /// </summary>
        private void checkboxExists_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            outsideModified = false;
        }

        /// <summary>
        /// When the user picks a sign control for a movement lane in an edited dialog, this shows
        /// its description and copies the value to every other existing movement lane from the same
        /// origin. The description key is built from the value: sign control 2 reads
        /// dialogtextLTRMovementSignControl_2.
        /// </summary>
        private void comboboxSignControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DialogEdited)
            {
                try
                {
                    Movement_vehicle_ltr_signcontrolled mov_ltr_signctrl = CollectionViewSource.GetDefaultView(comboboxSignControl.DataContext).CurrentItem as Movement_vehicle_ltr_signcontrolled;

                    if (mov_ltr_signctrl != null)
                    {
                        int itemSelectedSignControl = mov_ltr_signctrl.Sign_control;
                        
                        textblockApproachControl.Text = TryFindResource("dialogtextLTRMovementSignControl_" + itemSelectedSignControl) as String;
                        
                        int movmOrigin = mov_ltr_signctrl.Movement_vehicle_ltr.Origin;

                        // The edited movement itself is excluded by id; every other movement of
                        // that origin in Movement_vehicle_ltrs_exists takes the same sign control.
                        foreach (Movement_vehicle_ltr ltr in selectorLeg.Site.Movement_vehicle_ltrs_exists.Where(i => i.Movement_vehicle_ltr_id != mov_ltr_signctrl.Movement_vehicle_ltr_id && i.Origin == movmOrigin))
                        {
                            ltr.MovementVehicleLTRSigncontrolled.Sign_control = itemSelectedSignControl;
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same user-driven marker, here for the sign control combo box.
        /// </summary>
        private void comboboxSignControl_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            outsideModified = false;
        }

        /// <summary>
        /// Shows the warning text when the lane approach has a discipline marked not valid,
        /// checking left, then right, then through. A null approach hides the warning.
        /// </summary>
        private void HandleWarning(Lane_approach LA)
        {
            if (LA != null)
            {
                if (LA.IsDisciplineLeftValid == false && LA.HasDisciplineLeft == true)
                {
                    textblockWarning.Visibility = Visibility.Visible;
                }
                else if (LA.IsDisciplineRightValid == false && LA.HasDisciplineRight == true)
                {
                    textblockWarning.Visibility = Visibility.Visible;
                }
                else if (LA.IsDisciplineThroughValid == false && LA.HasDisciplineThrough == true)
                {
                    textblockWarning.Visibility = Visibility.Visible;
                }
                else
                {
                    textblockWarning.Visibility = Visibility.Collapsed;
                }

                // Requests a redraw so the changed visibility is shown.
                InvalidateVisual();
            }
            else
            {
                textblockWarning.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// On SPUI sites, any selection change in the movement list while an approach lane is
        /// current reapplies HandleFreeway's hiding of destinations.
        /// </summary>
        private void listboxMovDef_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ICollectionView view = CollectionViewSource.GetDefaultView(selectorLane.SelectableItems);
            Lane lane = (view.CurrentItem as Lane);

            // Requires a current lane in the view, since it is read without a null check.
            if (lane.Approachlane && lane.Leg.Site.IsSPUI)
            {
                HandleFreeway(lane.LaneApproach);
            }
        }

        /// <summary>
        /// F2 moves to the next lane and Shift+F2 to the previous one. The Shift test requires
        /// Shift alone, so F2 pressed with Ctrl and Shift held is treated as plain F2.
        /// </summary>
        private void dialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.Modifiers == ModifierKeys.Shift && e.Key == Key.F2)
            {
                ChangeLaneSelection(false);
            }
            else if (e.Key == Key.F2)
            {
                ChangeLaneSelection(true);
            }
        } 
    }
}
