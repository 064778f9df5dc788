/*
 * Holds COM wrappers for the green periods of one output lane. Each time InternalOutputLane is
 * assigned, the list is rebuilt from that lane's green-period records. Assigning null empties the
 * list, which is how SIAPIOutputLane detaches a collection it is replacing. Clients can reach a
 * green period by list position or by green-period number, and can also count or enumerate them.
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
    [Guid("8174F4D8-E5BC-4047-B65F-7D702876024B")]
    public sealed class SIAPIOutputLaneGreenPeriods : ISIAPIOutputLaneGreenPeriods
    {
        /// <summary>
        /// Clears first so that reassignment replaces the wrappers instead of adding to them; the
        /// list order follows Output_lane_greenperiods.
        /// </summary>
        private void CreateAPILaneGPList()
        {
            // Clear the list
            _apiLaneGPs.Clear();

            // Create new list of API lane GP objects
            SIAPIOutputLaneGreenPeriod apiLaneGP;
            foreach (Output_lane_greenperiod lane_gp in _internalOutputLane.Output_lane_greenperiods)
            {
                apiLaneGP = new SIAPIOutputLaneGreenPeriod();
                apiLaneGP.InternalOutputLaneGP = lane_gp;
                _apiLaneGPs.Add(apiLaneGP);
            }
        }

        private List<SIAPIOutputLaneGreenPeriod> _apiLaneGPs  = new List<SIAPIOutputLaneGreenPeriod>();
        private Output_lane _internalOutputLane;
        internal Output_lane InternalOutputLane
        {
            get
            {
                return _internalOutputLane;
            }
            set
            {
                // Get the internal lane
                _internalOutputLane = value;

                // Check if set to null
                if (_internalOutputLane==null)
                {
                    // If so, clear the list
                    _apiLaneGPs.Clear();
                    return;
                }

                // Create the API list of green period objects
                CreateAPILaneGPList();
            }
        }

        /// <summary>
        /// The index is the list position, so a value outside 0 to Count - 1 throws
        /// ArgumentOutOfRangeException, unlike GetGreenPeriod, which returns null.
        /// </summary>
        public ISIAPIOutputLaneGreenPeriod this[int index]
        {
            get { return _apiLaneGPs[index]; }
        }
        public ISIAPIOutputLaneGreenPeriod GetGreenPeriod(int greenperiod)
        {
            // Matches on the green-period number each wrapper reports, and returns null if none
            // matches.
            return _apiLaneGPs.FirstOrDefault(i => i.GreenPeriod == greenperiod);
        }
        public bool GreenPeriodExists(int greenperiod)
        {
            // True only for exactly one match, so a number held by two entries reports false.
            return (_apiLaneGPs.Count(i => i.GreenPeriod == greenperiod)==1);
        }
        public int Count
        {
            get { return _apiLaneGPs.Count; }
        }
        public IEnumerator GetEnumerator()
        {
            return _apiLaneGPs.GetEnumerator();
        }
    }
}
