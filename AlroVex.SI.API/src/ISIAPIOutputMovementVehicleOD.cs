/*
 * Declares read-only demand flows for one origin-destination vehicle movement, keyed by Origin and
 * Destination.
 */
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    [GuidAttribute("880433C7-6B79-4968-8D4A-31C2815383C9")]
    public interface ISIAPIOutputMovementVehicleOD
    {
        float Demand_flow_total { get; }
        /// <summary>
        /// These use lower-case lv/hv, where the other output interfaces spell them LV/HV.
        /// </summary>
        float Demand_flow_lv { get; }
        float Demand_flow_hv { get; }
        float Demand_flow_hv_pct { get; }

        int Origin { get; }
        int Destination { get; }
    }
}
