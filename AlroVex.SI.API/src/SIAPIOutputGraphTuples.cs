/*
 * Presents an output set's graph tuples to COM as a read-only list of SIAPIOutputGraphTuple
 * wrappers ordered by Output_graph_tuple_id. Assigning InternalOutputset rebuilds the list at
 * once, so later changes to the set's tuples show only after the property is assigned again.
 * Positions follow the sort, not the ids: index 0 is the tuple with the smallest id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [System.Runtime.InteropServices.Guid("0F5A853F-D24D-4d7a-B4D1-9E2B0D196FB5")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class SIAPIOutputGraphTuples : ISIAPIOutputGraphTuples
    {

        private Outputset _internalOutputSet;

        private List<SIAPIOutputGraphTuple> _apiOutputGraphTuples = new List<SIAPIOutputGraphTuple>();

        private void CreateAPIOutputGraphTupleList()
        {
            // Clearing first keeps a reassignment from appending a second copy of every tuple.
            _apiOutputGraphTuples.Clear();

            SIAPIOutputGraphTuple apiOutputGraphTuple;

            // OrderBy is a stable sort, so tuples with equal ids keep their source order.
            foreach (Output_graph_tuple item in _internalOutputSet.Output_graph_tuples.OrderBy(i => i.Output_graph_tuple_id))
            {
                apiOutputGraphTuple = new SIAPIOutputGraphTuple();
                apiOutputGraphTuple.InternalOutputGraphTuple = item;

                _apiOutputGraphTuples.Add(apiOutputGraphTuple);
            }
        }

        internal Outputset InternalOutputset
        {
            get { return _internalOutputSet; }
            set
            {
                _internalOutputSet = value;
                // A null output set leaves an empty list and a Count of 0 rather than throwing.
                if (_internalOutputSet == null)
                {
                    _apiOutputGraphTuples.Clear();
                    return;
                }

                CreateAPIOutputGraphTupleList();
            }
        }


        #region ISIAPIOutputGraphTuples Members

        public ISIAPIOutputGraphTuple this[int index]
        {
            get 
            {
                // Zero-based position in the sorted list; an index outside 0 to Count-1 throws
                // ArgumentOutOfRangeException from the list.
                return _apiOutputGraphTuples[index];
            }
        }

        public int Count
        {
            get 
            {
                return _apiOutputGraphTuples.Count;
            }
        }

        #endregion

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return _apiOutputGraphTuples.GetEnumerator();
        }

        #endregion
    }
}
