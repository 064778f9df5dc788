/*
 * Declares the root of one set of results. It carries the Generated time, site-level summaries for
 * vehicles, pedestrians and persons, and keyed collections for legs, lanes and movements, which in
 * turn lead to their green periods. It also holds signal sequence output, metered roundabout
 * figures, three analysis summaries, graph points and a back-reference to an ISIAPISite. Every
 * member is get-only, so callers read results here and change nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIOutputset COM interface definition.
    /// </summary>
    [GuidAttribute("882AD63E-6A1F-4faa-B2AA-53C68208E259")]
    public interface ISIAPIOutputset
    {
        // Outputset
        DateTime Generated { get; }

        // Output Items
        ISIAPIOutputSiteVehicle OutputSiteVehicle { get; }
        ISIAPIOutputSitePedestrian OutputSitePedestrian { get; }
        ISIAPIOutputSitePerson OutputSitePerson { get; }
        ISIAPIOutputLegs OutputLegs { get; }
        /// <summary>
        /// Lanes and legs are both keyed by orientation; lanes add a lane number.
        /// </summary>
        ISIAPIOutputLanes OutputLanes { get; }
        /// <summary>
        /// LTR movements are keyed by origin and turn, OD movements by origin and destination, and
        /// pedestrian movements by origin and stage.
        /// </summary>
        ISIAPIOutputMovementVehicleLTRs OutputMovementVehicleLTRs { get; }
        ISIAPIOutputMovementVehicleODs OutputMovementVehicleODs { get; }
        ISIAPIOutputMovementPeds OutputMovementPeds { get; }
        ISIAPIOutputMeteredRoundabout OutputMeteredRoundabout { get; }
        ISIAPIOutputSequence OutputSequence { get; }
        /// <summary>
        /// Each of the three analysis summaries exposes its own int status.
        /// </summary>
        ISIAPIOutputAnalysis_DesignLife OutputAnalysis_DesignLife { get; }
        ISIAPIOutputAnalysis_FlowScale OutputAnalysis_FlowScale { get; }
        ISIAPIOutputAnalysis_Sensitivity OutputAnalysis_Sensitivity { get; }
        /// <summary>
        /// The graph points are reached only by position.
        /// </summary>
        ISIAPIOutputGraphTuples OutputGraphTuples { get; }

        ISIAPISite Site { get; }
    }
}
