using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// Lanes keyed by direction and number; the indexer returns null when absent.
    /// </summary>
    [Guid("51D4A543-A3F7-4263-97B9-5D083A4A600E")]
    public interface ISIAPIFreewayLanes : ISIAPIEnumerable
    {
        ISIAPIFreewayLane this[bool isUpLane, int laneno] { get; }

// .NET Interop methods (not intended for users)

        bool LaneExists(bool isUpLane, int laneno);
    }
}
