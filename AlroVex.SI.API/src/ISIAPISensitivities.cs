/*
 * Declares an enumerable COM collection of sensitivity settings, with lookup by position or by
 * parameter, plus a current selection.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPISensitivities COM interface definition.
    /// </summary>
    [GuidAttribute("F7BB9BED-45AC-4ab0-8996-133E105EBFAE")]
    public interface ISIAPISensitivities : ISIAPIEnumerable
    {
        ISIAPISensitivity this[int index] { get; }
        ISIAPISensitivity SelectedSensitivity { get; }
        /// <summary>
        /// Looks up by the same int that ISIAPISensitivity.Parameter exposes, as distinct from the
        /// position the indexer takes.
        /// </summary>
        ISIAPISensitivity GetSensitivityByParameter(int parameter);
        /// <summary>
        /// This is the only member that changes anything; SelectedSensitivity has no setter.
        /// </summary>
        void Select_Sensitivity(int parameter);
    }
}
