/*
 * One leg of a site, keyed by a read-only Orientation, with an editable name and median settings,
 * links to its site and roundabout details, and collections of approach and exit lanes.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    [Guid("1D3B9EF9-549E-48a6-9180-42E9EEE4652E")]
    public interface ISIAPILeg
    {
        int Orientation { get; }

        string Name { get; set; }

        bool Has_median { get; set; }

        float Median_width { get; set; }

        float Extra_bunching { get; set; }

// collection owner

        ISIAPISite Site { get; }

// associated object

        ISIAPILeg_roundabout Leg_roundabout { get; }

// collection enumers

        ISIAPILaneApproachs LaneApproachs { get; }

        ISIAPILaneExits LaneExits { get; }
    }
}
