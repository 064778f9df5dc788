/*
 * A freeway at a site, identified by a read-only orientation, owning a collection of freeway
 * lanes.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    [Guid("8093204F-1BC3-4edd-9AD3-3EABAB2FBAC9")]
    public interface ISIAPIFreeway
    {
        int Orientation { get; }

        ISIAPISite Site { get; }

// collection

        ISIAPIFreewayLanes FreewayLanes { get; }
    }
}
