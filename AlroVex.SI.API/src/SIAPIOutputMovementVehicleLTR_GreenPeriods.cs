using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    /// <summary>
    /// Serves as the collection of <see cref="ISIAPIOutputMovementVehicleLTR_GreenPeriod"/>, for a <see cref="ISIAPIInputMovementVehicleLTR_Signalised"/>.
    /// </summary>
    [Guid("ED5014ED-C92E-4e75-B3BE-E58F87B87352")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class SIAPIOutputMovementVehicleLTR_GreenPeriods : ISIAPIOutputMovementVehicleLTR_GreenPeriods
    {
        /// <summary>
        /// Setting this rebuilds the whole green period list, so the wrappers returned earlier are
        /// not the ones held afterwards.
        /// </summary>
        private Output_movement_vehicle_ltr _internalOutputMovVehLTR;
        // This property is used internally to enable conversion of API-object to 
        // Internal object and back again.
        internal Output_movement_vehicle_ltr InternalOutputMovVehLTR
        {
            get { return this._internalOutputMovVehLTR; }
            set
            {
                _internalOutputMovVehLTR = value;
                if (_internalOutputMovVehLTR == null)
                {
                    // A null movement leaves an empty list, so Count returns 0 and GetGreenPeriod
                    // returns null instead of throwing.
                    _apiMovVehLTR_GPs.Clear();
                }
                else
                {
                    CreateAPIMovVehLTR_GP_List();
                }
            }
        }
        // Rebuilds the underlying API green periods list from the internal movement.
        private void CreateAPIMovVehLTR_GP_List()
        {
            // Cleared first so that setting the same movement twice does not duplicate entries.
            _apiMovVehLTR_GPs.Clear();
            foreach (Output_movement_vehicle_ltr_gp i in _internalOutputMovVehLTR.Output_movement_vehicle_ltr_gps)
            {
                SIAPIOutputMovementVehicleLTR_GreenPeriod t = new SIAPIOutputMovementVehicleLTR_GreenPeriod();
                t.InternalOutputMovVehLTRGP = i;
                _apiMovVehLTR_GPs.Add(t);
            }
        }
        private List<SIAPIOutputMovementVehicleLTR_GreenPeriod> _apiMovVehLTR_GPs =
            new List<SIAPIOutputMovementVehicleLTR_GreenPeriod>();

        /// <summary>
        /// Get a specified green period.
        /// </summary>
        public ISIAPIOutputMovementVehicleLTR_GreenPeriod this[int index]  // Indexer declaration
        {
            // Zero-based list position in the order of the internal collection, not the green
            // period number; an out-of-range index throws.
            get { return this._apiMovVehLTR_GPs[index]; }
        }

        /// <summary>
        /// Get a specified green period.
        /// </summary>
        public ISIAPIOutputMovementVehicleLTR_GreenPeriod GetGreenPeriod(int greenperiod)
        {
            // Matches on the green period number; returns null when it is absent and the first
            // match when duplicates exist.
            return _apiMovVehLTR_GPs.FirstOrDefault(i => i.Greenperiod == greenperiod);
        }

        /// <summary>
        /// Tests to see if a specified green period exists. This is used for situations where a timing plan might not have specific green period data
        /// for every movment or when a green period could have been bypassed.
        /// </summary>
        public bool GreenPeriodExists(int greenperiod)
        {
            // True only for exactly one match, so a duplicated green period number reports false
            // even though GetGreenPeriod still returns an item.
            return _apiMovVehLTR_GPs.Count(i => i.Greenperiod == greenperiod) == 1;
        }

        /// <summary>
        /// The number of <see cref="ISIAPIOutputMovementVehicleLTR_GreenPeriod"/>.
        /// </summary>
        public int Count
        {
            get
            {
                return _apiMovVehLTR_GPs.Count();
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return _apiMovVehLTR_GPs.GetEnumerator();
        }
    }
}
