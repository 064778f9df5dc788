/*
 * Exposes the calculated results of an output set as a COM-visible collection, keyed by origin and
 * destination. Assigning InternalOutputset rebuilds the list from
 * SortedOutput_movement_vehicle_ods_exists, wrapping each entry without any site link. Assigning
 * null empties the list. Lookups, MovementExists, Count and enumeration read only this cached
 * list.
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
    /// Represents a number of OutputMovementVehicleOD objects.
    /// </summary>
    [Guid("D81F035E-7216-4eb4-9947-9487C4A1648D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public sealed class SIAPIOutputMovementVehicleODs : ISIAPIOutputMovementVehicleODs
    {

        // ########################################################################################################
        // Internal fields


        // Collections
        private Outputset _internalOutputSet;

        // Set of API outputs (existing ones)
        private List<SIAPIOutputMovementVehicleOD> _apiOutputMovVehODs = new List<SIAPIOutputMovementVehicleOD>();



        // ########################################################################################################
        // Internal methods


        // Creates a List of APIOutputMovements (existing ones) based on the list of internal Outputs
        private void CreateAPIOutputMovVehODList()
        {
            // Clearing first lets a new output set replace the old results rather than add to
            // them.
            _apiOutputMovVehODs.Clear();
            SIAPIOutputMovementVehicleOD newApiOutputMovement;
            // Only entries from the set's "exists" sequence are wrapped, so a pair absent from it
            // cannot be looked up here.
            foreach (Output_movement_vehicle_od internalMovement in _internalOutputSet.SortedOutput_movement_vehicle_ods_exists)
            {
                newApiOutputMovement = new SIAPIOutputMovementVehicleOD();
                // Unlike the movement collections, these wrappers receive no site, only their
                // internal output object.
                newApiOutputMovement.InternalOutputMovVehOD = internalMovement;
                _apiOutputMovVehODs.Add(newApiOutputMovement);
            }
        }



        // ########################################################################################################
        // Internal properties


        // Set the internal output set object and rebuild the list of output movements
        internal Outputset InternalOutputset
        {
            get { return _internalOutputSet; }
            set
            {
                _internalOutputSet = value;
                // A null output set leaves the collection empty: Count 0, indexer null,
                // MovementExists false.
                if (_internalOutputSet == null)
                {
                    _apiOutputMovVehODs.Clear();
                    return;
                }
                CreateAPIOutputMovVehODList();
            }
        }



        // ##################################################################################
        // Indexer method

            
        public ISIAPIOutputMovementVehicleOD this[int origin, int destination]
        {
            get
            {
                // Returns the first wrapper in sorted order whose Origin and Destination both
                // match, or null.
                return _apiOutputMovVehODs.FirstOrDefault
                    (i => (i.Origin == origin && i.Destination == destination));
            }
        }


        // ##################################################################################
        // Main method


        public bool MovementExists(int origin, int destination)
        {
            // Requires exactly one match. With two entries for the same pair it returns false,
            // even though the indexer would return the first.
            return (_apiOutputMovVehODs.Count(i => (i.Origin == origin && i.Destination == destination)) == 1);
        }

    

        public int Count
        {
            get
            {
                return _apiOutputMovVehODs.Count;
            }
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerates the live List, so assigning InternalOutputset mid-enumeration invalidates
            // the enumerator.
            return _apiOutputMovVehODs.GetEnumerator();
        }

    }
}
