/*
 * Declares an enumerable COM collection of sequences, looked up by name, position or ID, with a
 * current selection.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPISequences COM interface definition.
    /// </summary>
    [GuidAttribute("0EB1D981-A092-4b94-B1C2-5F3D7C029126")]
    public interface ISIAPISequences : ISIAPIEnumerable
    {
        ISIAPISequence this[string name] { get; }
        /// <summary>
        /// The int indexer is positional; GetSequenceByID takes a Sequence_id instead.
        /// </summary>
        ISIAPISequence this[int index] { get; }
        ISIAPISequence SelectedSequence { get; }
        /// <summary>
        /// An existence test is offered only for name lookup.
        /// </summary>
        bool SequenceExists(string name);
        ISIAPISequence GetSequenceByID(int sequence_id);
        /// <summary>
        /// This is the only mutating member; SelectedSequence has no setter.
        /// </summary>
        void Select_Sequence(int sequence_id);
    }
}
