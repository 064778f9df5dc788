using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// Legs keyed by orientation; LegExists tests that exactly one leg has it.
    /// </summary>
    [Guid("3910E561-6CDF-479d-B82A-6CE9E5E34C3A")]
    public interface ISIAPILegs : ISIAPIEnumerable
    {
        ISIAPILeg this[int orientation] { get; }

// .NET Interop methods (not intended for users)

        bool LegExists(int orientation);
    }
}
