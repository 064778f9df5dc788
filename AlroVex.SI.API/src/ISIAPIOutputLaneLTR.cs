/*
 * Declares the read-only gap, headway and flow figures for one turn within a lane, plus two bool
 * flags.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputLaneLTR COM interface definition.
    /// </summary>
    [GuidAttribute("9FB1FD35-921A-409d-A8C7-D4AF904ADCBC")]
    public interface ISIAPIOutputLaneLTR
    {
        float Crit_gap { get; }
        float Foll_up_hdwy { get; }
        float Flow_tlr { get; }
        bool Subdom_eq_dom { get; }
        /// <summary>
        /// Identifies which turn this is, since the lane exposes left, through and right through
        /// separate properties of this same type.
        /// </summary>
        int Turndesignation { get; }
        bool Shortlane_overflow { get; }
    }
}
