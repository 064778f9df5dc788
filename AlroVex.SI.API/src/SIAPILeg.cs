/*
 * Wraps a Data.Leg for COM clients, passing the scalar properties straight through to the internal
 * leg. Assigning InternalLeg builds the dependent wrappers: a roundabout wrapper only when the leg
 * has roundabout data, plus fresh lane-approach and lane-exit collections, each given this leg.
 * The site link is set separately through SetSite. Until SetSite is called, Site returns null.
 * Each assignment of InternalLeg discards the previous child wrappers, so references obtained
 * earlier keep pointing at the old objects.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// Provides an API to Data.Leg objects.
    /// </summary>
    [Guid("81917B01-39D9-4d79-891B-345368DBECA1")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public sealed class SIAPILeg : ISIAPILeg
    {


        // ########################################################################################################
        // Internal fields


        // Leg (private)
        private Data.Leg _internalLeg;
        /// <summary>
        /// Stays null for legs without roundabout data; Leg_roundabout then returns null to
        /// callers.
        /// </summary>
        private SIAPILeg_roundabout _apiLeg_roundabout = null;
        private SIAPILaneApproachs _apiLaneApproachs = null;
        private SIAPILaneExits _apiLaneExits = null;
        private SIAPISite _apiSite;



        // ########################################################################################################
        // Internal properties
        //           ReadOnly
        //           ReadWrite


        // Internal source of the Leg
        internal Data.Leg InternalLeg
        {
            get { return _internalLeg; }
            set
            {
                _internalLeg = value;
                // A leg whose LegRoundabout is null gets no roundabout wrapper. Otherwise a new
                // wrapper is made and linked to this leg before it receives the internal
                // roundabout object.
                if (_internalLeg.LegRoundabout == null)
                {
                    _apiLeg_roundabout = null;
                }
                else
                {
                    _apiLeg_roundabout = new SIAPILeg_roundabout();
                    _apiLeg_roundabout.SetLeg(this);
                    _apiLeg_roundabout.InternalLegRoundabout = _internalLeg.LegRoundabout;
                }

                // Create leg lane approachs
                _apiLaneApproachs = new SIAPILaneApproachs();
                // Must come after _internalLeg is assigned, because SetLeg reads leg.InternalLeg.
                // In the opposite order the collection would be built from the previous leg, or
                // left empty.
                _apiLaneApproachs.SetLeg(this);

                // Create lane exits
                _apiLaneExits = new SIAPILaneExits();
                // Same ordering rule as for the lane approaches: the exits are built from the leg
                // just assigned.
                _apiLaneExits.SetLeg(this);
            }
        }

        // API Site containing the Legs and static descriptors for retrieving base values
        internal void SetSite(SIAPISite site)
        {
            // Independent of InternalLeg, so the two may be set in either order.
            _apiSite = site;
        }


        // ########################################################################################################
        // API properties
        //           ReadOnly
        //           ReadWrite


        public int Orientation
        {
            // Read-only through the API; only Name and the median and bunching values can be
            // written from here.
            get { return _internalLeg.Orientation; }
        }

        public string Name
        {
            get { return _internalLeg.Name; }
            set { _internalLeg.Name = value; }
        }

        public bool Has_median
        {
            get { return _internalLeg.Has_median; }
            set { _internalLeg.Has_median = value; }
        }

        public float Median_width
        {
            get { return _internalLeg.Median_width; }
            set { _internalLeg.Median_width = value; }
        }

        public float Extra_bunching
        {
            get { return _internalLeg.Extra_bunching; }
            set { _internalLeg.Extra_bunching = value; }
        }


        public ISIAPISite Site
        {
            get { return _apiSite; }
        }

        /// <summary>
        /// Null when the internal leg had no roundabout data at the time InternalLeg was last
        /// assigned.
        /// </summary>
        public ISIAPILeg_roundabout Leg_roundabout
        {
            get { return _apiLeg_roundabout; }
        }

        public ISIAPILaneApproachs LaneApproachs
        {
            get { return _apiLaneApproachs; }
        }

        public ISIAPILaneExits LaneExits
        {
            get { return _apiLaneExits; }
        }

    }

}
