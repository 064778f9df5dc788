/*
 * Presents an output set's vehicle movement results to COM, keyed by origin and turn designation.
 * Assigning InternalOutputset rebuilds the wrapper list from
 * SortedOutput_movement_vehicle_ltrs_exists and keeps its order; a null output set empties it. The
 * indexer and MovementExists both search that list by each wrapper's Origin and Turndesignation,
 * so they see only what the last assignment loaded.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [System.Runtime.InteropServices.Guid("41C029A1-745E-4510-ADE4-E03DC89D2A5A")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class SIAPIOutputMovementVehicleLTRs : ISIAPIOutputMovementVehicleLTRs
    {
        private Outputset _internalOutputSet;

        private List<SIAPIOutputMovementVehicleLTR> _apiOutputMovementVehicleLTRs = new List<SIAPIOutputMovementVehicleLTR>();

        private void CreateAPIOutputMovementVehicleLTRList()
        {
            // Clearing first keeps a reassignment from duplicating entries.
            _apiOutputMovementVehicleLTRs.Clear();

            SIAPIOutputMovementVehicleLTR apiOutputMovementVehicleLTR;

            foreach (Output_movement_vehicle_ltr item in _internalOutputSet.SortedOutput_movement_vehicle_ltrs_exists)
            {
                apiOutputMovementVehicleLTR = new SIAPIOutputMovementVehicleLTR();
                apiOutputMovementVehicleLTR.InternalOutputMovementVehicleLTR = item;

                _apiOutputMovementVehicleLTRs.Add(apiOutputMovementVehicleLTR);
            }
        }

        internal Outputset InternalOutputset
        {
            get { return _internalOutputSet; }
            set
            {
                _internalOutputSet = value;
                if (_internalOutputSet == null)
                {
                    _apiOutputMovementVehicleLTRs.Clear();
                    return;
                }

                // Rebuilt every time the property is set, even when the same output set is
                // assigned again.
                CreateAPIOutputMovementVehicleLTRList();
            }
        }

        public ISIAPIOutputMovementVehicleLTR this[int origin, int turn]
        {
            get
            {
                if (_apiOutputMovementVehicleLTRs == null)
                {
                    throw new Exception();
                }

                // Returns null when nothing matches; with several matches, the first in sorted
                // order is returned.
                return _apiOutputMovementVehicleLTRs.FirstOrDefault(i => i.Origin == origin && i.Turndesignation == turn);
            }
        }

        public bool MovementExists(int origin, int turn)
        {
            // Needs exactly one match: zero or duplicate matches give false, even though the
            // indexer would still return the first duplicate.
            return _apiOutputMovementVehicleLTRs.Count(i => i.Origin == origin && i.Turndesignation == turn) == 1;
        }

        public int Count
        {
            get
            {
                return _apiOutputMovementVehicleLTRs.Count;
            }
        }

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return _apiOutputMovementVehicleLTRs.GetEnumerator();
        }

        #endregion

    }
}
