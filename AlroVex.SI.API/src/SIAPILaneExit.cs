/*
 * Wraps an internal Lane as an API exit lane. Setting InternalLane also works out the exposed lane
 * number by counting from the opposite side and caches it, so Laneno is fixed at assignment. The
 * value properties forward straight to the lane, and SetLeg supplies the back-reference that Leg
 * returns.
 */
using System;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [Guid("BDF87A10-5F5B-43e2-85F6-B77A4A235BCD")]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class SIAPILaneExit : ISIAPILaneExit
    {
        private Lane _internalLane = null;
        private SIAPILeg _apiLeg = null;
        /// <summary>
        /// Derived lane number, cached when InternalLane is set; later changes to the leg's lane
        /// counts do not update it.
        /// </summary>
        private int _laneno;

        internal Lane InternalLane
        {
            get
            {
                return _internalLane;
            }
            set
            {
                _internalLane = value;
                // The value must not be null, because its Leg is read at once. The numbering is
                // reversed: with Driveonleft the base is Leg.Lanes.Count, otherwise
                // Leg.NumExitLanes. For example, with NumExitLanes 3, internal Laneno 1 becomes 3
                // and 3 becomes 1; with Driveonleft and Lanes.Count 5, Laneno 2 becomes 4.
                if (_internalLane.Leg.Site.Driveonleft)
                {
                    _laneno = _internalLane.Leg.Lanes.Count + 1 -
                            _internalLane.Laneno;
                }
                else
                {
                    _laneno = _internalLane.Leg.NumExitLanes + 1 -
                            _internalLane.Laneno;
                }
            }
        }

        internal void SetLeg(SIAPILeg leg)
        {
            _apiLeg = leg;
        }

// default interface

        public int Laneno
        {
            // Returns the cached value, not the internal Laneno.
            get
            {
                return _laneno;
            }
        }

        public float Length
        {
            get
            {
                return _internalLane.Length;
            }
            set
            {
                _internalLane.Length = value;
            }
        }

        public float Width
        {
            get
            {
                return _internalLane.Width;
            }
            set
            {
                _internalLane.Width = value;
            }
        }

        public int Shortlane_type
        {
            get
            {
                return _internalLane.Shortlane_type;
            }
            set
            {
                _internalLane.Shortlane_type = value;
            }
        }

        public float Grade
        {
            get
            {
                return _internalLane.Grade;
            }
            set
            {
                _internalLane.Grade = value;
            }
        }

        /// <summary>
        /// Returns whatever SetLeg stored, or null if it was never called.
        /// </summary>
        public ISIAPILeg Leg
        {
            get
            {
                return _apiLeg;
            }
        }
    }
}
