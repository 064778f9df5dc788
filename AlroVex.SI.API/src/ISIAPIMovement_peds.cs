using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// The first index is passed as origin, even though the indexer names it orientation.
    /// </summary>
    [Guid("8F830A03-3290-4ff6-86EA-480E368CFCF6")]
    public interface ISIAPIMovement_peds : ISIAPIEnumerable
    {
        ISIAPIMovement_ped this[int orientation, int stage] { get; }

// .NET Interop methods (not intended for users)

        bool MovementExists(int origin, int stage);
    }
}
