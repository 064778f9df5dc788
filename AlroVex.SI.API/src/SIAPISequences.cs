/*
 * Presents a site's sequences to COM clients and lets them choose which one is analysed. SetSite
 * reads the site's internal record and rebuilds one wrapper per sorted sequence. A site with no
 * internal record leaves the list empty. Lookups work on those wrappers, while Select_Sequence
 * changes the Analyse flags on the site's own sequence records.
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
    [Guid("42EDE378-63A5-448a-8038-E28FC072F1B9")]
    public sealed class SIAPISequences : ISIAPISequences
    {
        private readonly List<SIAPISequence> _apiSequences = new List<SIAPISequence>();
        private Site _internalSite;
        private SIAPISite _apiSite;

        private void CreateAPISequenceList()
        {
            _apiSequences.Clear();
            SIAPISequence apiSequence;
            foreach (var sequence in _internalSite.SortedSequences)
            {
                apiSequence = new SIAPISequence();
                apiSequence.SetSite(_apiSite);
                // Each wrapper gets its site before its record is assigned.
                apiSequence.InternalSequence = sequence;
                _apiSequences.Add(apiSequence);
            }
        }

        internal void SetSite(SIAPISite site)
        {
            _apiSite = site;
            // A null site argument throws here.
            _internalSite = site.InternalSite;
            if (_internalSite == null)
            {
                _apiSequences.Clear();
                return;
            }
            CreateAPISequenceList();
        }

        public ISIAPISequence this[string name] { get { return _apiSequences.FirstOrDefault(i => i.InternalSequence.Name.Equals(name)); } }

        public ISIAPISequence this[int index] { get { return _apiSequences[index]; } }

        /// <summary>
        /// Returns the first wrapper whose Analyse is true, or null when none is flagged.
        /// </summary>
        public ISIAPISequence SelectedSequence { get { return _apiSequences.FirstOrDefault(i => i.Analyse); } }

        public bool SequenceExists(string name)
        {
            return _apiSequences.Count(i => i.InternalSequence.Name.Equals(name)) > 0;
        }

        public ISIAPISequence GetSequenceByID(int sequence_id) { return _apiSequences.FirstOrDefault(i => i.InternalSequence.Sequence_id == sequence_id); }

        public void Select_Sequence(int sequence_id)
        {
            // Searches the site's Sequences list, not the wrappers. An unknown id or an already
            // selected sequence leaves every flag unchanged.
            var opt = _internalSite.Sequences.FirstOrDefault(i => i.Sequence_id == sequence_id);
            if (opt != null && opt.Analyse == false)
            {
                // Clears every other Analyse flag before setting the chosen one, so after the call
                // exactly one sequence is selected and SelectedSequence finds it.
                foreach (var op in _internalSite.Sequences.Where(i => i.Analyse)) op.Analyse = false;
                opt.Analyse = true;
            }
        }

        public int Count { get { return _apiSequences.Count; } }

        public IEnumerator GetEnumerator() { return _apiSequences.GetEnumerator(); }
    }
}
