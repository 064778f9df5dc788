/*
 * Builds and indexes the API wrappers for one freeway's lanes. SetFreeway stores the API freeway,
 * reads its internal freeway and rebuilds the wrapper list from it. The indexer, LaneExists, Count
 * and enumeration then read only that list, so the lanes they see are the ones present when
 * SetFreeway was last called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [Guid("163C65B6-7B7A-4cb1-A95D-5E8B61F5DC40")]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class SIAPIFreewayLanes : ISIAPIFreewayLanes
    {
        /// <summary>
        /// Holds the up lanes first, then the down lanes; CreateAPILaneList rebuilds it in full.
        /// </summary>
        private List<SIAPIFreewayLane> _apiFreewayLanes = 
                new List<SIAPIFreewayLane>();
        private Freeway _internalFreeway = null;
        private SIAPIFreeway _apiFreeway = null;

        /// <summary>
        /// Clears and refills the list: up lanes in SortedUpFreewayLanes order, then down lanes in
        /// SortedDescendDownFreewayLanes order. Requires _internalFreeway to be non-null, which
        /// SetFreeway checks before calling.
        /// </summary>
        private void CreateAPILaneList()
        {
            _apiFreewayLanes.Clear();
            foreach (Freewaylane lane in _internalFreeway.SortedUpFreewayLanes)
            {
                SIAPIFreewayLane apiLane = new SIAPIFreewayLane();                     
                    //pass api freeway (chain of command)
                apiLane.SetFreeway(_apiFreeway);
                    //pass internal object first then create api object
                apiLane.InternalFreewayLane = lane;
                _apiFreewayLanes.Add(apiLane);
            }
            foreach (Freewaylane lane in 
                     _internalFreeway.SortedDescendDownFreewayLanes)   
            {
                SIAPIFreewayLane apiLane = new SIAPIFreewayLane();                     
                    //pass api freeway (chain of command)
                apiLane.SetFreeway(_apiFreeway);            
                    //pass internal object first then create api object
                apiLane.InternalFreewayLane = lane;
                _apiFreewayLanes.Add(apiLane);
            }
        }

        internal void SetFreeway(SIAPIFreeway freeway)
        {
            _apiFreeway = freeway;
            _internalFreeway = freeway.InternalFreeway;
            // A freeway with no internal object gets an empty lane list rather than a stale one.
            if (_internalFreeway == null)
                _apiFreewayLanes.Clear();
            else
                CreateAPILaneList();
        }

// default interface

        public ISIAPIFreewayLane this[bool isUpLane, int laneno]
        {
            get
            {
                 // Returns null when no lane matches both direction and number; if several match,
                 // the first in list order wins.
                 return _apiFreewayLanes.FirstOrDefault(i => i.Uplane ==
                        isUpLane && i.Laneno == laneno);
            }
        }

        public bool LaneExists(bool isUpLane, int laneno)
        {
            // True only for exactly one match, so both zero and duplicate matches give false. With
            // two up lanes numbered 1, LaneExists(true, 1) is false while the indexer still
            // returns the first.
            return _apiFreewayLanes.Count(i => i.Uplane == isUpLane &&
                   i.Laneno == laneno) == 1;
        }

        
        public int Count
        {
            get
            {
                return _apiFreewayLanes.Count;
            }
        }

// .NET enumerators (not intended for interop)

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Walks the wrappers in list order: up lanes, then down lanes.
            return (IEnumerator)_apiFreewayLanes.GetEnumerator();
        }
    }
}
