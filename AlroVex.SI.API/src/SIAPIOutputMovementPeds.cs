/*
 * Presents an output set's pedestrian movements to COM clients as a collection keyed by origin and
 * stage. Assigning InternalOutputset rebuilds the wrapper list from the set's sorted movements,
 * and each wrapper builds its own green-periods view. Assigning null empties the list.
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
    [Guid("D6B4D007-6B8F-4ba2-9F6D-9B82574950E4")]
    public sealed class SIAPIOutputMovementPeds : ISIAPIOutputMovementPeds
    {
        private readonly List<SIAPIOutputMovementPed> _apiOutputMovementPeds = new List<SIAPIOutputMovementPed>();
        private Outputset _internalOutputSet;

        /// <summary>
        /// Old wrappers are dropped, not detached, so clients that hold them still see the previous
        /// output set's records.
        /// </summary>
        private void CreateAPIOutputMovementPedList()
        {
            _apiOutputMovementPeds.Clear();
            SIAPIOutputMovementPed apiOutputMovementPed;
            foreach (var outputmovementPed in _internalOutputSet.SortedOutput_movement_peds)
            {
                apiOutputMovementPed = new SIAPIOutputMovementPed();
                apiOutputMovementPed.InternalOutputMovementPed = outputmovementPed;
                _apiOutputMovementPeds.Add(apiOutputMovementPed);
            }
        }

        internal Outputset InternalOutputset
        {
            get { return _internalOutputSet; }
            set
            {
                _internalOutputSet = value;
                if (_internalOutputSet == null)
                {
                    _apiOutputMovementPeds.Clear();
                    return;
                }
                CreateAPIOutputMovementPedList();
            }
        }

        public ISIAPIOutputMovementPed this[int origin, int stage]
        {
            get
            {
                if (_apiOutputMovementPeds == null)
                {
                    throw new Exception();
                }
                // Gives null when no movement has that origin and stage. If several do, the first
                // in sorted order wins.
                return _apiOutputMovementPeds.FirstOrDefault(i => i.Origin == origin && i.Stage == stage);
            }
        }

        /// <summary>
        /// Counts the matches and needs exactly one, so a duplicated origin and stage pair reports
        /// false.
        /// </summary>
        public bool MovementExists(int origin, int stage) { return _apiOutputMovementPeds.Count(i => i.Origin == origin && i.Stage == stage) == 1; }

        public int Count { get { return _apiOutputMovementPeds.Count; } }

        /// <summary>
        /// Enumerates the wrappers in SortedOutput_movement_peds order.
        /// </summary>
        public IEnumerator GetEnumerator() { return _apiOutputMovementPeds.GetEnumerator(); }
    }
}
