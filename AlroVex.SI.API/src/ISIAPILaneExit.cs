/*
 * One exit lane of a leg, keyed by a read-only Laneno, with editable length, width, short-lane
 * type and grade, and a link back to its leg.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    // API interface

    [Guid("1F9EF28F-CE4A-4b53-8BF5-6DB0DFE15B74")]
    public interface ISIAPILaneExit
    {
        int Laneno { get; }

        float Length { get; set; }

        float Width { get; set; }
    
        int Shortlane_type { get; set; }

        float Grade { get; set; }

// collection owner

        ISIAPILeg Leg { get; }
    }
}
