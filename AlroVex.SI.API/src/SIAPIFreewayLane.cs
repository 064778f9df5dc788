/*
 * Wraps one internal freeway lane as a COM object that clients read and edit through
 * ISIAPIFreewayLane. Width, grade, basic saturation flow and utilisation pass straight through to
 * the internal lane in both directions. The display lane number is worked out once, when
 * InternalFreewayLane is assigned, and is then cached. That property must be set before any getter
 * other than Laneno or Freeway is read, because those getters dereference the internal lane.
 * SetFreeway only records the parent wrapper that Freeway returns, so it can be called in either
 * order relative to the internal lane.
 */
using System;
using System.Runtime.InteropServices;

using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("FD7D66E9-8DA7-4eac-B75E-6DA9991C6E93")]
    public sealed class SIAPIFreewayLane : ISIAPIFreewayLane
    {
        private Freewaylane _internalFreewayLane;
        private SIAPIFreeway _apiFreeway;
        private int _laneno;

        internal Freewaylane InternalFreewayLane
        {
            get
            {
                return _internalFreewayLane;
            }
            set
            {
                _internalFreewayLane = value;

                // Up lanes on drive-on-left sites keep the internal number; on drive-on-right
                // sites the down lanes come first, so they are subtracted. Example: with 2 down
                // lanes, internal up lane 3 becomes display lane 1.
                if(_internalFreewayLane.Uplane)
                {
                    //Set up lane number for the Scenario Interface display - drive on left
                    if (_internalFreewayLane.Freeway.Site.Driveonleft)
                    {
                        _laneno = _internalFreewayLane.Laneno;
                    }
                    else //Scenario Interface display - drive on right
                    {
                        _laneno = _internalFreewayLane.Laneno - _internalFreewayLane.Freeway.NumDownLanes;
                    }
                }
                else //Down lanes
                {
                    if (_internalFreewayLane.Freeway.Site.Driveonleft)
                    {
                        // Down lanes are counted back from the far edge. Drive-on-left with 5
                        // total lanes: internal lane 5 gives 5 + 1 - 5 = 1. Drive-on-right with 2
                        // down lanes: internal lane 1 gives 2 + 1 - 1 = 2.
                        _laneno = _internalFreewayLane.Freeway.NumTotalLanes + 1 - _internalFreewayLane.Laneno;
                    }
                    else
                    {
                        _laneno = _internalFreewayLane.Freeway.NumDownLanes + 1 - _internalFreewayLane.Laneno;
                    }
                }
            }
        }

        internal void SetFreeway(SIAPIFreeway freeway)
        {
            // Set freeway
            _apiFreeway = freeway;
        }

        public bool Uplane
        {
            get { return _internalFreewayLane.Uplane; }
        }
        public int Laneno
        {
            // Returns the cached value, so it does not follow later changes to the freeway's lane
            // counts until the internal lane is reassigned.
            get { return _laneno; }
        }
        public Single Width
        {
            // Setters write into the internal lane itself, so edits are visible to anything else
            // holding that lane.
            get { return _internalFreewayLane.Width; }
            set { _internalFreewayLane.Width = value; }
        }
        public Single Grade
        {
            get { return _internalFreewayLane.Grade; }
            set { _internalFreewayLane.Grade = value; }
        }
        public Int32 Basic_saturation_flow
        {
            get { return _internalFreewayLane.Basic_saturation_flow; }
            set { _internalFreewayLane.Basic_saturation_flow = value; }
        }
        public bool Utilisation_user
        {
            get { return _internalFreewayLane.Utilisation_user; }
            set { _internalFreewayLane.Utilisation_user = value; }
        }
        public Single Utilisation
        {
            get { return _internalFreewayLane.Utilisation; }
            set { _internalFreewayLane.Utilisation = value; }
        }
        public ISIAPIFreeway Freeway
        {
            get { return _apiFreeway; }
        }
    }
}
