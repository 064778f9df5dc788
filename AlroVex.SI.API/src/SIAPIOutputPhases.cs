/*
 * Presents the phases of an output sequence to COM clients as a positional list. Assigning
 * InternalOutputSequence rebuilds the list from SortedOutputPhases, and assigning null empties it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8B05C420-DAE0-4a4c-B21B-CE79031F3BFE")]
    public sealed class SIAPIOutputPhases : ISIAPIOutputPhases
    {
        private readonly List<SIAPIOutputPhase> _apiOutputPhases = new List<SIAPIOutputPhase>();
        private Output_sequence _internalOutputSequence;

        /// <summary>
        /// Positions follow SortedOutputPhases, so index 0 is the first phase in that sort order.
        /// </summary>
        private void CreateAPIOutputPhaseList()
        {
            _apiOutputPhases.Clear();
            SIAPIOutputPhase apiOutputPhase;
            foreach (var outputPhase in _internalOutputSequence.SortedOutputPhases)
            {
                apiOutputPhase = new SIAPIOutputPhase();
                apiOutputPhase.InternalOutputPhase = outputPhase;
                _apiOutputPhases.Add(apiOutputPhase);
            }
        }

        internal Output_sequence InternalOutputSequence
        {
            get { return _internalOutputSequence; }
            set
            {
                _internalOutputSequence = value;
                if (_internalOutputSequence == null)
                {
                    _apiOutputPhases.Clear();
                    return;
                }
                CreateAPIOutputPhaseList();
            }
        }

        /// <summary>
        /// The index is zero-based. An index outside 0..Count-1 throws ArgumentOutOfRangeException
        /// from List rather than returning null, unlike the keyed lookups of the other output
        /// collections.
        /// </summary>
        public ISIAPIOutputPhase this[int index] { get { return _apiOutputPhases[index]; } }

        public int Count { get { return _apiOutputPhases.Count; } }

        public IEnumerator GetEnumerator() { return _apiOutputPhases.GetEnumerator(); }
    }
}
