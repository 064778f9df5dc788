/*
 * Exposes one lane green-period output record to COM as a read-only object; each public property
 * reads straight through to the wrapped Output_lane_greenperiod, which is set internally.
 */
using System;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [Guid("AA54AF63-433C-4a18-9399-38CA823824FD")]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class SIAPIOutputLaneGreenPeriod : ISIAPIOutputLaneGreenPeriod
    {
        private Output_lane_greenperiod _internalOutputLaneGP = null;

        internal Output_lane_greenperiod InternalOutputLaneGP
        {
            set { _internalOutputLaneGP = value; }
            get { return _internalOutputLaneGP; }
        }

        /// <summary>
        /// Each getter dereferences the wrapped record, so reading any property before
        /// InternalOutputLaneGP is set throws NullReferenceException.
        /// </summary>
        public float Capacity { get { return _internalOutputLaneGP.Capacity; } }
        public int Green_start_time { get { return _internalOutputLaneGP.Green_start_time; } }
        public int Green_end_time { get { return _internalOutputLaneGP.Green_end_time; } }
        public float Satflow_full { get { return _internalOutputLaneGP.Satflow_full; } }
        public float Satflow_reduced { get { return _internalOutputLaneGP.Satflow_reduced; } }
        public bool Shortlane_effect { get { return _internalOutputLaneGP.Shortlane_effect; } }
        public int GreenPeriod { get { return _internalOutputLaneGP.Greenperiod; } }
    }
}
