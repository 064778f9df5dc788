using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// Approach lanes keyed by lane number; check with LaneApproachExists before indexing.
    /// </summary>
    [Guid("5B60D54A-47E0-4454-A9F8-C33BB3D47AC5")]
    public interface ISIAPILaneApproachs : ISIAPIEnumerable
    {
        ISIAPILaneApproach this[int laneno] { get; }

// .NET Interop methods (not intended for users)

        bool LaneApproachExists (int laneno);
    }
}
