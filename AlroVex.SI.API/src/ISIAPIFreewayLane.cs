/*
 * One freeway lane, keyed by its read-only Uplane flag and Laneno, with editable geometry and flow
 * values and a link to its owning freeway.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    [Guid("37C475C0-0812-4a9c-809B-F5DB6178E8BF")]
    public interface ISIAPIFreewayLane
    {
        bool Uplane { get; }

        int Laneno { get; }

        float Width { get; set; }

        float Grade { get; set; }

        int Basic_saturation_flow { get; set; }

        bool Utilisation_user { get; set; }

        float Utilisation { get; set; }

// collection owner

        ISIAPIFreeway Freeway { get;}
    }
}
