/*
 * Presents the pedestrian green periods of one Output_movement_ped as a COM-visible indexed and
 * enumerable collection. Assigning the internal record rebuilds a list of wrapper objects, one per
 * entry in its Output_movement_ped_gps, or empties the list when null is assigned. Lookups by
 * index and by green-period number, and the enumerator, all read that list.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [Guid("802C3D43-37BD-4a14-A345-22139896ED73")]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class SIAPIOutputMovementPed_GreenPeriods : ISIAPIOutputMovementPed_GreenPeriods, ISIAPIEnumerable
    {
        private List<SIAPIOutputMovementPed_GreenPeriod> _apiMovPed_GPs = new List<SIAPIOutputMovementPed_GreenPeriod>();

        private Output_movement_ped _internalOutputMovPed = null;

        private void CreateAPIMovPed_GP_List()
        {
            // Clearing first stops wrappers from an earlier record piling up when the record is
            // reassigned.
            _apiMovPed_GPs.Clear();

            foreach (var i in _internalOutputMovPed.Output_movement_ped_gps)
            {
                var apiMovPed_GP = new SIAPIOutputMovementPed_GreenPeriod();
                apiMovPed_GP.InternalOutputMovPedGP = i;
                _apiMovPed_GPs.Add(apiMovPed_GP);
            }
        }

        internal Output_movement_ped InternalOutputMovPed
        {
            set
            {
                _internalOutputMovPed = value;

                if (_internalOutputMovPed == null)
                    _apiMovPed_GPs.Clear();
                else
                    CreateAPIMovPed_GP_List();
            }

            get { return _internalOutputMovPed; }
        }

        public ISIAPIOutputMovementPed_GreenPeriod this[int index]
        {
            // Please note: lock and reset not implemented
            get
            {
                // An out-of-range index throws ArgumentOutOfRangeException from the list.
                return _apiMovPed_GPs[index] as SIAPIOutputMovementPed_GreenPeriod;
            }
        }

        public ISIAPIOutputMovementPed_GreenPeriod GetGreenPeriod(int greenperiod)
        {
            // Returns the first wrapper whose Greenperiod matches, or null when none does.
            return _apiMovPed_GPs.FirstOrDefault(i => i.Greenperiod == greenperiod);
        }

        public bool GreenPeriodExists(int greenperiod)
        {
            // True only for exactly one match, so a number present twice gives false while
            // GetGreenPeriod still returns the first.
            return _apiMovPed_GPs.Count(i => i.Greenperiod == greenperiod) == 1;
        }

        public int Count { get { return _apiMovPed_GPs.Count; } }

        #region IEnumerable Member

            public System.Collections.IEnumerator GetEnumerator()
            {
                return _apiMovPed_GPs.GetEnumerator();
            }

        #endregion
    }
}
