/*
 * Keeps a list of COM wrappers for a leg's exit lanes. Each call to SetLeg rebuilds the list from
 * the leg's exit lanes, in the order SortedDecendExitLanes gives. Clients look up an exit by its
 * display lane number, test whether one exists, count the exits or enumerate them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("1EA89B3C-AB6F-4b51-BEA7-F1086D232A72")]
    public sealed class SIAPILaneExits : ISIAPILaneExits
    {
        private List<SIAPILaneExit> _apiLaneExits = new List<SIAPILaneExit>();
        private Leg _internalLeg;
        private SIAPILeg _apiLeg;
        /// <summary>
        /// Clears first so that repeated SetLeg calls replace the list instead of appending to it;
        /// each new wrapper gets the parent leg before its internal lane.
        /// </summary>
        private void CreateAPILaneExitList()
        {
            // Clear the list
            _apiLaneExits.Clear();

            // Create new list of API lane exit objects
            SIAPILaneExit apiLaneExit;
            foreach (Lane laneExit in _internalLeg.SortedDecendExitLanes)
            {
                apiLaneExit = new SIAPILaneExit();
                apiLaneExit.SetLeg(_apiLeg);
                apiLaneExit.InternalLane = laneExit;
                _apiLaneExits.Add(apiLaneExit);
            }
        }

        internal void SetLeg(SIAPILeg leg)
        {
            // Get Leg
            _apiLeg = leg;
            // A leg wrapper with no internal leg leaves the collection empty, so Count is 0 and
            // lookups find nothing.
            _internalLeg = leg.InternalLeg;

            // Checks
            if(_internalLeg==null)
            {
                //Clear the list
                _apiLaneExits.Clear();
                return;
            }

            // Create new list
            CreateAPILaneExitList();
        }

        public ISIAPILaneExit this[int laneno]
        {
            get
            {
                // Searches by the wrapper's display lane number, not by position, and returns null
                // when no exit has that number.
                return _apiLaneExits.FirstOrDefault(i => i.Laneno == laneno);
            }
        }
        public bool LaneExitExists(int laneno)
        {
            // True only when exactly one exit has the number; if two shared it, this returns false
            // even though the indexer would still return the first.
            return (_apiLaneExits.Count(i => i.Laneno == laneno)==1);
        }
        public int Count
        {
            get { return _apiLaneExits.Count; }
        }
        public IEnumerator GetEnumerator()
        {
            return _apiLaneExits.GetEnumerator();
        }
     }
}
