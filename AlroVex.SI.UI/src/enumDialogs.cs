/*
 * Members carry no explicit values, so each takes its declared position from zero, and inserting
 * or reordering a member shifts the numbers of all that follow.
 */
using System.Windows.Controls;
using AlroVex.SI.UI.Windows;
using AlroVex.SI.UI.Classes;

namespace AlroVex.SI.UI
{
    /// <summary>
    /// Define the dialogs used in MIMEVIA INTERSECTION
    /// </summary>
    enum enumDialogs
    {
        dlgIntersection, dlgApproachesAndLanes, 
        dlgRoundabout, dlgRoundaboutFHWA, dlgRoundaboutNCHRP527, dlgRoundaboutMetering,
        dlgVehicleDefsPathData, dlgVehicleVolumes, dlgVehicleMovements,
        dlgPedestrianMovements, dlgPriorities, dlgGapAcceptanceData,
        dlgPhasing, dlgSequenceData, dlgVehicleMovementTiming, dlgPedMovementTiming, 
        dlgSensitityDesignLife, dlgCostParameters,
        dlgSiteProperties, dlgProjectProperties,
        dlgUserOptions, dlgAdvancedModelSettings,
        /// <summary>
        /// With 23 members, dlgIntersection is 0 and this last member is 22.
        /// </summary>
        dlgModelDefaults
    }
}
