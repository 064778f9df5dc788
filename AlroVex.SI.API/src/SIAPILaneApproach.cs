/*
 * Presents one approach lane to COM clients by combining two internal objects. Geometry (length,
 * width, short-lane type, grade) is read from and written to the underlying Lane. Discipline,
 * saturation flow, utilisation, saturation speed and capacity adjustment belong to the
 * Lane_approach. Assigning InternalLaneApproach caches that Lane, builds a signalised sub-wrapper
 * when the site runs signals and signal data is present, and computes the display lane number.
 * SetLeg separately supplies the parent wrapper returned by Leg.
 */
using System;
using System.Runtime.InteropServices;

using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("DCC184A9-7306-4173-B764-EAC114025A66")]
    public sealed class SIAPILaneApproach : ISIAPILaneApproach
    {

        /// <summary>
        /// Cached from the approach's Lane in the InternalLaneApproach setter; the geometry
        /// properties below depend on it having been assigned there.
        /// </summary>
        private Lane _internalLane;
        private Lane_approach _internalLaneApproach;
        /// <summary>
        /// Only created inside the setter, and only when the site is signalised and the approach
        /// carries signal data; until then LaneApproachSignalised returns null.
        /// </summary>
        private SIAPILaneApproachSignalised _apiLaneAppSignal;
        private SIAPILeg _apiLeg;
        private int _laneno;

        internal Lane_approach InternalLaneApproach
        {
            get
            {
                return _internalLaneApproach;
            }
            set
            {
                _internalLaneApproach = value;
                _internalLane = _internalLaneApproach.Lane;

                // Create LaneApproachSignalised API (if needed)
                if (_internalLane.Leg.Site.IsSignals && _internalLaneApproach.LaneApproachSignalised != null)
                {
                    // The back-reference to this approach is set before the signal data is
                    // assigned to the new wrapper.
                    _apiLaneAppSignal = new SIAPILaneApproachSignalised();
                    _apiLaneAppSignal.SetLaneApproach(this);
                    _apiLaneAppSignal.InternalLaneApproachSignalised = _internalLaneApproach.LaneApproachSignalised;
                }

                // Set up lane number for the Scenario Interface display - drive on left
                if (_internalLane.Leg.Site.Driveonleft)
                {
                    // On drive-on-left sites the internal lane number is shown unchanged.
                    _laneno = _internalLane.Laneno;
                }
                else //Scenario Interface display - drive on right
                {
                    // On drive-on-right sites the leg's exit lanes are subtracted so that approach
                    // lanes are numbered from 1. Example: with 2 exit lanes, internal lane 4
                    // becomes display lane 2.
                    _laneno = _internalLane.Laneno - _internalLane.Leg.NumExitLanes;
                }
            }
        }

        internal void SetLeg(SIAPILeg leg)
        {
            // Set leg
            _apiLeg = leg;
        }

        public int Laneno
        {
            get { return _laneno; }
        }
        /// <summary>
        /// Length, Width, Shortlane_type and Grade write to the shared Lane rather than to the
        /// approach record.
        /// </summary>
        public Single Length
        {
            get { return _internalLane.Length; }
            set { _internalLane.Length = value; }
        }
        public Single Width
        {
            get { return _internalLane.Width; }
            set { _internalLane.Width = value; }
        }
        public int Shortlane_type
        {
            get { return _internalLane.Shortlane_type; }
            set { _internalLane.Shortlane_type = value; }
        }
        public Single Grade
        {
            get { return _internalLane.Grade; }
            set { _internalLane.Grade = value; }
        }
        public Int32 Discipline
        {
            get { return _internalLaneApproach.Discipline; }
            set { _internalLaneApproach.Discipline = value; }
        }
        /// <summary>
        /// Read-only: the API exposes the movement type but does not let clients change it.
        /// </summary>
        public Int32 LaneMovType
        {
            get { return _internalLaneApproach.LaneMovType; }
        }
        public Int32 Basic_saturation_flow
        {
            get { return _internalLaneApproach.Basic_saturation_flow; }
            set { _internalLaneApproach.Basic_saturation_flow = value; }
        }
        public bool Utilisation_user
        {
            get { return _internalLaneApproach.Utilisation_user; }
            set { _internalLaneApproach.Utilisation_user = value; }
        }
        public Single Utilisation
        {
            get { return _internalLaneApproach.Utilisation; }
            set { _internalLaneApproach.Utilisation = value; }
        }
        public bool Saturation_speed_user
        {
            get { return _internalLaneApproach.Saturation_speed_user; }
            set { _internalLaneApproach.Saturation_speed_user = value; }
        }
        public Single Saturation_speed
        {
            get { return _internalLaneApproach.Saturation_speed; }
            set { _internalLaneApproach.Saturation_speed = value; }
        }
        public Single Capacity_adjustment
        {
            get { return _internalLaneApproach.Capacity_adjustment; }
            set { _internalLaneApproach.Capacity_adjustment = value; }
        }
        /// <summary>
        /// Returns whatever SetLeg last stored, or null if it has not been called.
        /// </summary>
        public ISIAPILeg Leg
        {
            get { return _apiLeg; }
        }
        public ISIAPILaneApproachSignalised LaneApproachSignalised
        {
            get { return _apiLaneAppSignal; }
        }
    }
}
