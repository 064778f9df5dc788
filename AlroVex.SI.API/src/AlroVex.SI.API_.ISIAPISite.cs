/*
 * Declares the contract for one site. It exposes read-only sub-objects (legs, movements,
 * sequences, model settings, cost, analysis, output set), fixed descriptors such as site type and
 * units, and settable name, title, description and timing values. Process returns a bool, and
 * error text and warnings are exposed beside it as read-only members.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// The fixed Guid gives the interface a stable identity when it is exposed through COM interop.
    /// </summary>
    [Guid("C0331252-C5D3-4a18-9542-BE39E14761DE")]
    public interface ISIAPISite
    {
        int Site_id { get; }

        ISIAPISite_signalised SiteSignalised { get; }

        ISIAPILegs Legs { get; }

        ISIAPIMeteredRoundabout MeteredRoundabout { get; }

        ISIAPIFreeway Freeway { get; }

        ISIAPIMovement_vehicle_ods MovementVehicleODs { get; }

        ISIAPIMovement_vehicle_ltrs MovementVehicleLTRs { get; }
        
        ISIAPIMovement_peds MovementPeds { get; }

        ISIAPISequences Sequences { get; }

        ISIAPIModelSetting ModelSetting { get; }

        ISIAPICost Cost { get; }

        ISIAPIAnalysis Analysis { get; }

        ISIAPIOutputset Outputset { get; }

        string ProcessingError { get; }

        /// <summary>
        /// This is the non-generic IEnumerable, so items come back typed as object and callers must
        /// cast them.
        /// </summary>
        System.Collections.IEnumerable ProcessingWarnings { get; }

        bool HasWarnings { get; }

        int Sitetype { get; }

        int Sitecontroltype { get; }

        bool Driveonleft { get; }

        int Units { get; }

        bool Hcm { get; }

        bool Nzrule { get; }

        string Modelsignature { get; }

        string ModelName { get; }

        string Name { get; set; }

        string Description { get; set; }

        string Title { get; set; }

        string Intersectionid { get; set; }

        int Unittimeforvolumes { get; set; }

        int Peakflowperiod { get; set; }

        bool Process();
    }
}
