/*
 * Base for the API's collections: non-generic enumeration plus a Count of elements.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    [Guid("B27A8AC2-DDAC-4e63-8065-B5201A35B845")]
    public interface ISIAPIEnumerable : IEnumerable
    {
        int Count { get; }
    }
}
