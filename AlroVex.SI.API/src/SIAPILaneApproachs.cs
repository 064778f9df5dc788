/*
 * Exposes the approach lanes of one leg as a COM-visible collection of SIAPILaneApproach wrappers.
 * Calling SetLeg stores the API leg and its internal Data.Leg, then rebuilds the wrapper list from
 * the leg's SortedApproachLanes. If the leg has no internal leg, the list is left empty. Lookups
 * by lane number, the existence check, Count and enumeration all read that cached list, so they
 * reflect the leg as it was at the last SetLeg call.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;


namespace AlroVex.SI.API
{
    /// <summary>
    /// Represents a number of Laneapproach objects.
    /// </summary>
    [Guid("F1747F5B-CFFE-40e3-AFF7-FE58CBD8720E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public sealed class SIAPILaneApproachs : ISIAPILaneApproachs
    {

        // ########################################################################################################
        // Internal fields


        // Collections
        private Leg _internalLeg;

        // API fields
        private List<SIAPILaneApproach> _apiLanApproachs = new List<SIAPILaneApproach>();
        /// <summary>
        /// Handed to every wrapper built here, so each lane approach can reach its owning API leg
        /// rather than the internal one.
        /// </summary>
        private SIAPILeg _apiLeg;



        // ########################################################################################################
        // Internal methods


        // Creates a List of APILaneApproachs based on the list of internal approach lanes
        private void CreateAPILaneExitList()
        {
            // Clearing first makes a repeated SetLeg replace the list instead of appending a
            // second copy of every lane.
            _apiLanApproachs.Clear();
            SIAPILaneApproach newApiLaneApproach;
            // List order follows SortedApproachLanes; each Lane contributes its LaneApproach
            // object, not the Lane itself.
            foreach (Lane internalLaneApproach in _internalLeg.SortedApproachLanes)
            {
                newApiLaneApproach = new SIAPILaneApproach();
                newApiLaneApproach.SetLeg(_apiLeg);
                newApiLaneApproach.InternalLaneApproach = internalLaneApproach.LaneApproach;
                _apiLanApproachs.Add(newApiLaneApproach);
            }
        }



        // ########################################################################################################
        // Internal properties


        // Set the internal leg object (so approach lane objects can fetch their associated static descriptors)
        internal void SetLeg(SIAPILeg leg)
        {
            _apiLeg = leg;
            _internalLeg = leg.InternalLeg;
            // With no internal leg the collection becomes empty: Count is 0, the indexer returns
            // null and LaneApproachExists returns false.
            if (_internalLeg == null)
            {
                _apiLanApproachs.Clear();
                return;
            }
            CreateAPILaneExitList();
        }



        // ##################################################################################
        // Indexer method


        public ISIAPILaneApproach this[int laneno]
        {
            get
            {
                // Returns null when no lane matches. If two approaches shared a lane number, only
                // the first in sorted order would be reachable here.
                return _apiLanApproachs.FirstOrDefault
                    (i => (i.Laneno == laneno));
            }
        }



        // ##################################################################################
        // Main method


        public bool LaneApproachExists(int laneno)
        {
            // Requires exactly one match, so a lane number held by two approaches reports false
            // even though the indexer would still return the first of them.
            return (_apiLanApproachs.Count(i => (i.Laneno == laneno)) == 1);
        }

    

        public int Count
        {
            get
            {
                return _apiLanApproachs.Count;
            }
        }

        /// <summary>
        /// Enumerates the live List, so calling SetLeg during an enumeration makes the enumerator
        /// throw InvalidOperationException on its next step.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _apiLanApproachs.GetEnumerator();
        }

    }
}
