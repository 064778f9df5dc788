/*
 * Exposes the site's pedestrian movements as a COM-visible collection. SetSite records the API
 * site and its internal Data.Site. It then builds one SIAPIMovement_ped wrapper per entry of
 * SortedMovement_peds, and each wrapper is given the same API site. Lookup is by origin and stage.
 * If no internal site has been set, the indexer and MovementExists throw. Count and enumeration do
 * not throw; they simply see an empty list.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;


namespace AlroVex.SI.API
{
    /// <summary>
    /// Represents a number of Movement_ped objects.
    /// </summary>
    [Guid("5DEB8E29-67B5-4103-89E7-73330914F462")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public sealed class SIAPIMovement_peds : ISIAPIMovement_peds
    {

        // ########################################################################################################
        // Internal fields


        // Collection
        private Data.Site _internalSite;

        // API fields
        private List<SIAPIMovement_ped> _apiMovements = new List<SIAPIMovement_ped>();
        /// <summary>
        /// Shared with every wrapper built here.
        /// </summary>
        private SIAPISite _apiSite;



        // ########################################################################################################
        // Internal methods


        // Creates a List of APIMovements based on the list of internal Movements
        private void CreateAPIMovementList()
        {
            // Makes a repeated SetSite rebuild the list rather than append duplicates.
            _apiMovements.Clear();
            SIAPIMovement_ped newApiMovement;
            foreach (Data.Movement_ped internalMovement in _internalSite.SortedMovement_peds)
            {
                newApiMovement = new SIAPIMovement_ped();
                // Each wrapper receives the API site before its internal movement.
                newApiMovement.SetSite(_apiSite);
                newApiMovement.InternalMovementPed = internalMovement;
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
            // A site without internal data leaves the list empty, and the indexer then throws on
            // any lookup.
            if (_internalSite == null)
            {
                _apiMovements.Clear();
                return;
            }
            CreateAPIMovementList();
        }



        // ##################################################################################
        // Indexer method


        public ISIAPIMovement_ped this[int origin, int stage]
        {
            get
            {
                // Throws a bare Exception, rather than returning null, when SetSite was never
                // called or found no internal site.
                if (_internalSite == null) throw new Exception();
                // Matches on the internal movement's Origin and Stage. It returns the first match
                // in sorted order, or null.
                return _apiMovements.FirstOrDefault
                    (i => (i.InternalMovementPed.Origin == origin && i.InternalMovementPed.Stage == stage));
            }
        }



        // ##################################################################################
        // Main method


        public bool MovementExists(int origin, int stage)
        {
            // A wrapper can be found yet still report false here when its movement's Exists flag
            // is false. The lookup itself throws when no internal site is set.
            ISIAPIMovement_ped ped = this[origin, stage];
            return (ped != null && ped.Exists);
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
