/*
 * Presents an output set's lanes to COM clients as a collection of lane wrappers, looked up by
 * orientation and lane number. Assigning InternalOutputset rebuilds the list from the set's sorted
 * lanes and discards the earlier wrappers. Assigning null empties the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5DF75587-61F2-47c9-9A26-66C8CB822B9B")]
    public sealed class SIAPIOutputLanes : ISIAPIOutputLanes
    {
        private readonly List<SIAPIOutputLane> _apiLanes = new List<SIAPIOutputLane>();
        private Outputset _internalOutputset;

        /// <summary>
        /// Creates one wrapper per lane in SortedOutput_lanes order, which is also the order the
        /// indexer and enumeration see.
        /// </summary>
        private void CreateAPILaneList()
        {
            _apiLanes.Clear();
            SIAPIOutputLane apiLane;
            foreach (var outputlane in _internalOutputset.SortedOutput_lanes)
            {
                apiLane = new SIAPIOutputLane();
                apiLane.InternalOutputLane = outputlane;
                _apiLanes.Add(apiLane);
            }
        }

        internal Outputset InternalOutputset
        {
            get { return _internalOutputset; }
            set
            {
                _internalOutputset = value;
                if (_internalOutputset == null)
                {
                    _apiLanes.Clear();
                    return;
                }
                CreateAPILaneList();
            }
        }

        public ISIAPIOutputLane this[int orientation, int laneno]
        {
            get
            {
                if (_apiLanes == null)
                {
                    throw new Exception();
                }
                // Returns null, not an exception, when no lane matches. If several lanes match,
                // the first in sorted order wins.
                return _apiLanes.FirstOrDefault(i => i.Orientation == orientation && i.Laneno == laneno);
            }
        }

        /// <summary>
        /// True only for exactly one match, so a duplicated orientation and lane pair reports false
        /// even though the indexer still returns one of them.
        /// </summary>
        public bool LaneExists(int orientation, int laneno) { return _apiLanes.Count(i => i.Orientation == orientation && i.Laneno == laneno) == 1; }

        public int Count { get { return _apiLanes.Count; } }

        public IEnumerator GetEnumerator() { return _apiLanes.GetEnumerator(); }
    }
}
