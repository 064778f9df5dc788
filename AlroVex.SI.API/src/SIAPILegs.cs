/*
 * Exposes a site's legs to COM callers as a read-only collection of SIAPILeg wrappers, built by
 * SetSite from the site's SortedLegs and kept in that order. Lookups go by leg orientation.
 * SetSite must run before the indexer, LegExists or Count give useful results; until then, or when
 * the site has no internal Site, the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [System.Runtime.InteropServices.Guid("3B3E3995-58B1-49c1-BE4C-D0AFF639F501")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class SIAPILegs : ISIAPILegs
    {
        private Site _internalSite;
        private SIAPISite _apiSite;
        private List<SIAPILeg> _apiLegs = new List<SIAPILeg>();

        private void CreateAPILegList()
        {
            // Clearing first lets a repeated SetSite rebuild the list instead of appending a
            // second copy of every leg.
            _apiLegs.Clear();

            SIAPILeg apiLeg;
            foreach (Leg item in _internalSite.SortedLegs)
            {
                apiLeg = new SIAPILeg();
                // Each wrapper shares the one SIAPISite and points at its own Leg.
                apiLeg.SetSite(_apiSite);
                apiLeg.InternalLeg = item;
                _apiLegs.Add(apiLeg);
            }
        }

        internal void SetSite(SIAPISite site)
        {
            _apiSite = site;
            _internalSite = site.InternalSite;
            if (_internalSite == null)
            {
                _apiLegs.Clear();
                return;
            }

            CreateAPILegList();
        }

        #region ISIAPILegs Members

        public ISIAPILeg this[int orientation]
        {
            get 
            {
                // Returns null when no leg has that orientation; if several share it, the first in
                // SortedLegs order wins.
                return _apiLegs.FirstOrDefault(i => i.InternalLeg.Orientation == orientation);
            }
        }

        public bool LegExists(int orientation)
        {
            // True only when exactly one leg has the orientation, so zero or duplicate matches
            // both give false, even though the indexer still returns the first of a set of
            // duplicates.
            return _apiLegs.Count(i => i.InternalLeg.Orientation == orientation) == 1;
        }

        public int Count
        {
            get 
            {
                return _apiLegs.Count; 
            }
        }

        #endregion

        #region IEnumerable Members

        public System.Collections.IEnumerator GetEnumerator()
        {
            return _apiLegs.GetEnumerator();
        }

        #endregion
    }
}
