/*
 * Wraps a Lane_approach_signalised record for the API. Each value property reads and writes the
 * same-named member of that record directly, with no checks or conversions. The owner must assign
 * InternalLaneApproachSignalised before any value property is used, because each accessor
 * dereferences it; SetLaneApproach only supplies the back-reference that LaneApproach returns.
 */
using System;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [Guid("17DCBD0D-4C97-4d36-A0FE-8BC0BCCEC5DA")]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class SIAPILaneApproachSignalised : ISIAPILaneApproachSignalised
    {
        /// <summary>
        /// Shared by every value property; null until InternalLaneApproachSignalised is set.
        /// </summary>
        private Lane_approach_signalised _internalLaneAppSignal = null;
        /// <summary>
        /// Back-reference only; no value property reads lane data through it.
        /// </summary>
        private SIAPILaneApproach _apiLaneApproach = null;

        /// <summary>
        /// Plain assignment with no derived state, so the record can be swapped at any time and
        /// later reads and writes go to the new one.
        /// </summary>
        internal Lane_approach_signalised InternalLaneApproachSignalised
        {
            get
            {
                return _internalLaneAppSignal;
            }
            set
            {
                _internalLaneAppSignal = value;
            }
        }

        /// <summary>
        /// Stores the owning API lane approach for LaneApproach; it does not touch the record.
        /// </summary>
        internal void SetLaneApproach(SIAPILaneApproach laneApproach)
        {
            _apiLaneApproach = laneApproach;
        }

// default interface

        public bool Buses_stopping_user
        {
            // The getter and setter forward to the record; with no record assigned, both throw
            // NullReferenceException.
            get
            {
                return _internalLaneAppSignal.Buses_stopping_user;
            }
            set
            {
                _internalLaneAppSignal.Buses_stopping_user = value;
            }
        }

        public int Buses_stopping
        {
            get
            {
                return _internalLaneAppSignal.Buses_stopping;
            }
            set
            {
                _internalLaneAppSignal.Buses_stopping = value;
            }
        }

        public bool Parking_manoeuvres_user
        {
            get
            {
                return _internalLaneAppSignal.Parking_manoeuvres_user;
            }
            set
            {
                _internalLaneAppSignal.Parking_manoeuvres_user = value;
            }
        }

        public int Parking_manoeuvres
        {
            get
            {
                return _internalLaneAppSignal.Parking_manoeuvres;
            }
            set
            {
                _internalLaneAppSignal.Parking_manoeuvres = value;
            }
        }

        public bool Shortlane_green_constraint
        {
            get
            {
                return _internalLaneAppSignal.Shortlane_green_constraint;
            }
            set
            {
                _internalLaneAppSignal.Shortlane_green_constraint = value;
            }
        }

        /// <summary>
        /// Free_queue_left, Free_queue_through and Free_queue_right map to three separate record
        /// members; setting one leaves the others as they were.
        /// </summary>
        public int Free_queue_left
        {
            get
            {
                return _internalLaneAppSignal.Free_queue_left;
            }
            set
            {
                _internalLaneAppSignal.Free_queue_left = value;
            }
        }

        public int Free_queue_through
        {
            get
            {
                return _internalLaneAppSignal.Free_queue_through;
            }
            set
            {
                _internalLaneAppSignal.Free_queue_through = value;
            }
        }

        public int Free_queue_right
        {
            get
            {
                return _internalLaneAppSignal.Free_queue_right;
            }
            set
            {
                _internalLaneAppSignal.Free_queue_right = value;
            }
        }

        /// <summary>
        /// Returns whatever SetLaneApproach stored, or null if it was never called.
        /// </summary>
        public ISIAPILaneApproach LaneApproach
        {
            get
            {
                return _apiLaneApproach;
            }
        }
    }
}
