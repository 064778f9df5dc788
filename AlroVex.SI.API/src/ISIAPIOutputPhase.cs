/*
 * Declares the read-only timing of one signal phase.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputPhase COM interface definition.
    /// </summary>
    [GuidAttribute("66E0C5CA-5596-49bd-8189-917B990AFA65")]
    public interface ISIAPIOutputPhase
    {
        /// <summary>
        /// Every timing member is an int; only Phase_split_percent is a float.
        /// </summary>
        int Phase_time { get; }
        int Displayed_green_time { get; }
        int Change_time { get; }
        int Green_start { get; }
        int Green_end { get; }
        int Start_intergreen { get; }
        int Terminating_intergreen { get; }
        /// <summary>
        /// Sequencepos is an int stored on the phase itself, separate from its index in
        /// ISIAPIOutputPhases.
        /// </summary>
        int Sequencepos { get; }
        float Phase_split_percent { get; }
    }
}
