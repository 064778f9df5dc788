/*
 * Builds and indexes the API wrappers for the output legs of one Outputset. Assigning
 * InternalOutputset rebuilds the wrapper list from SortedOutput_legs, or clears it when the value
 * is null. The indexer, LegExists, Count and enumeration all read that list.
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
    [Guid("8E12840A-4880-4e84-A2A2-0F35B2FD5F37")]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class SIAPIOutputLegs : ISIAPIOutputLegs
    {
        private List<SIAPIOutputLeg> _apiOutputLegs = 
                new List<SIAPIOutputLeg>();
        private Outputset _internalOutputSet = null;

        /// <summary>
        /// Requires a non-null output set; the InternalOutputset setter calls it only in that case.
        /// </summary>
        private void CreateAPIOutputLegList()
        {
            _apiOutputLegs.Clear();
            foreach (Output_leg lg in _internalOutputSet.SortedOutput_legs)
            {
                SIAPIOutputLeg apiLg = new SIAPIOutputLeg(); 
                    //create API object for each output leg
                apiLg.InternalOutputLeg = lg;
                _apiOutputLegs.Add(apiLg);
            }
        }

// default interface

        public ISIAPIOutputLeg this[int orientation]
        {
            get
            {
                // Throws a bare Exception when no output set is assigned, and returns null for an
                // orientation that has no leg.
                if (_internalOutputSet == null)
                    throw new Exception();
                else
                    return _apiOutputLegs.FirstOrDefault(i => 
                            i.Orientation == orientation);
            }
        }

        public bool LegExists (int orientation)
        {
            // Only exactly one match counts, so two legs with the same orientation give false.
            // Unlike the indexer, this returns false rather than throwing when no output set is
            // assigned, because the list is then empty.
            return _apiOutputLegs.Count(i => 
                    i.Orientation == orientation) == 1;
        }

        public int Count
        {
            get
            {
                return _apiOutputLegs.Count;
            }
        }

// Setter/getter methods and properties (not seen by COM)

        internal Outputset InternalOutputset
        {
            get
            {
                return _internalOutputSet;
            }
            set
            {
                // Each assignment discards the previous wrappers and creates new ones, so wrappers
                // obtained earlier keep pointing at the old output legs.
                _internalOutputSet = value;
                if (_internalOutputSet == null)
                    _apiOutputLegs.Clear();
                else
                    CreateAPIOutputLegList();
            }
        }

// .NET enumerators (not intended for interop)

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Enumerates in SortedOutput_legs order.
            return (IEnumerator)_apiOutputLegs.GetEnumerator();
        }
    }
}
