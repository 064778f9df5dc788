/*
 * Exposes a site's origin–destination vehicle movements to COM as a collection of
 * SIAPIMovement_vehicle_od wrappers. SetSite rebuilds the collection from the site's
 * SortedMovement_vehicle_ods and keeps that order. Lookups go by origin and destination through
 * the indexer, and MovementExists builds on the indexer, so both fail in the same way when no
 * internal site is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [System.Runtime.InteropServices.Guid("3BB3BD29-C8D7-4bc2-90A5-36DB41AC0066")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class SIAPIMovement_vehicle_ods : ISIAPIMovement_vehicle_ods
    {
        private Site _internalSite;
        private SIAPISite _apiSite;
        private List<SIAPIMovement_vehicle_od> _apiMovements = new List<SIAPIMovement_vehicle_od>();

        private void CreateAPIMovementList()
        {
            // Clearing first lets SetSite be called again without duplicating entries.
            _apiMovements.Clear();

            SIAPIMovement_vehicle_od siapimov;
            foreach (Movement_vehicle_od _internalmov in _internalSite.SortedMovement_vehicle_ods)
            {
                siapimov = new SIAPIMovement_vehicle_od();
                siapimov.SetSite(_apiSite);
                siapimov.InternalMovementVehicleOD = _internalmov;
                _apiMovements.Add(siapimov);
            }
        }

        internal void SetSite(SIAPISite site)
        {
            _apiSite = site;
            _internalSite = site.InternalSite;
            if (_internalSite == null)
            {
                _apiMovements.Clear();
                return;
            }

            CreateAPIMovementList();
        }

        #region ISIAPIMovement_vehicle_ods Members

        public ISIAPIMovement_vehicle_od this[int origin, int destination]
        {
            get 
            {
                // Throws a bare Exception, not null, while SetSite has not yet been given a site
                // with an internal Site; callers must call SetSite first or catch this.
                if (_internalSite == null)
                {
                    throw new Exception();
                }

                // Returns null when nothing matches; when several match, the first in sorted order
                // wins. Matching reads each wrapper's Origin and Destination properties.
                return _apiMovements.FirstOrDefault(i => i.Origin == origin && i.Destination == destination);
            }
        }

        public bool MovementExists(int origin, int destination)
        {
            ISIAPIMovement_vehicle_od od = this[origin, destination];
            // A wrapper that is present but whose Exists is false counts as absent: for example,
            // origin 1 to destination 3 listed with Exists false gives false. Duplicates are not
            // rejected here; the first match decides.
            return (od != null && od.Exists);
        }

        #endregion

        #region ISIAPIEnumerable Members

        public int Count
        {
            get { return _apiMovements.Count; }
        }

        #endregion

        #region IEnumerable Members

        public System.Collections.IEnumerator GetEnumerator()
        {
            return _apiMovements.GetEnumerator();
        }

        #endregion
    }
}
