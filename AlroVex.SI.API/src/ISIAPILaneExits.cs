using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// Exit lanes keyed by the renumbered Laneno.
    /// </summary>
    [Guid("9FAD7999-92F2-4a3a-8438-1D45EC243149")]
    public interface ISIAPILaneExits : ISIAPIEnumerable
    {
        ISIAPILaneExit this[int laneno] { get; }

// .NET Interop methods (not intended for users)

        bool LaneExitExists(int laneno);
    }
}
