/*
 * Declares one sensitivity setting: a get-only link to its analysis, parameter and Analyse flag,
 * and a read-write Lower, Upper and Increment.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPISensitivity COM interface definition.
    /// </summary>
    [GuidAttribute("989266A8-13B0-4bbf-9E56-30C1F9FC45A0")]
    public interface ISIAPISensitivity
    {
        ISIAPIAnalysis Analysis { get; }
        int Parameter { get; }
        bool Analyse { get; }
        /// <summary>
        /// The interface does not enforce any relation between Lower, Upper and Increment.
        /// </summary>
        float Lower { get; set; }
        float Upper { get; set; }
        float Increment { get; set; }
    }
}
