/*
 * Roundabout settings of one leg: island and circulating geometry, a circulating lane count, an
 * entry adjustment code, an environment factor, and a and b parameters for three cases
 * (single-lane, multilane dominant and multilane subdominant), with a link back to the leg.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    [Guid("03F2F858-F7DD-4fb4-8807-6A054EC48CB3")]
    public interface ISIAPILeg_roundabout
    {
        float Island_diameter { get; set; }

        float Circulating_width { get; set; }

        int Num_circulating_lanes { get; set; }

        int Entry_circ_adj { get; set; }

        float Environment_factor { get; set; }

        float Param_a_singlelane { get; set; }

        float Param_b_singlelane { get; set; }

        float Param_a_multilane_dominant { get; set; }

        float Param_b_multilane_dominant { get; set; }
        
        float Param_a_multilane_subdominant { get; set; }

        float Param_b_multilane_subdominant { get; set; }

// collection owner

        ISIAPILeg Leg { get; }
    }
}
