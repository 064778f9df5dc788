/*
 * Exposes the site's vehicle movements as a COM-visible collection keyed by origin and turn
 * designation. SetSite records the API site and its internal Data.Site. It then builds one
 * SIAPIMovement_vehicle_ltr wrapper per entry of SortedMovement_vehicle_ltrs, in that order.
 * Lookups, existence checks, Count and enumeration all read that cached list.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;


namespace AlroVex.SI.API
{
    /// <summary>
    /// Represents a number of Movement_vehicle_ltr objects.
    /// </summary>
    [Guid("67739B15-6B66-410d-80EC-BBDB4399CEBD")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public sealed class SIAPIMovement_vehicle_ltrs : ISIAPIMovement_vehicle_ltrs
    {

        // ########################################################################################################
        // Internal fields

        // Collections
        private Data.Site _internalSite;

        // API fields
        private List<SIAPIMovement_vehicle_ltr> _apiMovements = new List<SIAPIMovement_vehicle_ltr>();
        /// <summary>
        /// Passed to every wrapper built here.
        /// </summary>
        private SIAPISite _apiSite;



        // ########################################################################################################
        // Internal methods


        // Creates a List of APIMovements based on the list of internal Movements
        private void CreateAPIMovementList()
        {
            // Prevents duplicates when SetSite runs again.
            _apiMovements.Clear();
            SIAPIMovement_vehicle_ltr newApiMovement;
            foreach (Data.Movement_vehicle_ltr internalMovement in _internalSite.SortedMovement_vehicle_ltrs)
            {
                newApiMovement = new SIAPIMovement_vehicle_ltr();
                // The site is given before the internal movement is assigned.
                newApiMovement.SetSite(_apiSite);
                newApiMovement.InternalMovVehLTR = internalMovement;
                _apiMovements.Add(newApiMovement);
            }
        }



        // ########################################################################################################
        // Internal properties


        // Set the internal site object (so movement objects can fetch their associated static descriptors)
        internal void SetSite(SIAPISite site)
        {
            _apiSite = site;
            _internalSite = site.InternalSite;
            // A site without internal data gives an empty collection; the indexer then returns
            // null instead of throwing.
            if (_internalSite == null)
            {
                _apiMovements.Clear();
                return;
            }
            CreateAPIMovementList();
        }


        public ISIAPIMovement_vehicle_ltr this[int origin, int turn]
        {
            get
            {
                // Matches through each wrapper's public Origin and Turn_designation, returning the
                // first match in sorted order, or null.
                return _apiMovements.FirstOrDefault(i => (i.Origin == origin && i.Turn_designation == turn));
            }
        }

        public bool MovementExists(int origin, int turn)
        {
            ISIAPIMovement_vehicle_ltr vehLt = this[origin, turn];
            // Requires both a matching wrapper and its Exists flag to be true.
            return (vehLt != null && vehLt.Exists);
        }

        public int Count
        {
            get
            {
                return _apiMovements.Count;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return _apiMovements.GetEnumerator();
        }

    }
}
