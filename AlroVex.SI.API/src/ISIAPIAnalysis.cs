/*
 * Exposes a site's analysis options as settable integer and float properties, plus read-only links
 * back to its site and its sensitivities object.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    [Guid("6FCE8677-D34B-445b-A8E1-0355673148C4")]
    public interface ISIAPIAnalysis
    {
        ISIAPISite Site { get; }

        ISIAPISensitivities Sensitivities { get; }

        int Analysis_method { get; set; }

        int Design_Life_Objective { get; set; }

        int Design_Life_Growth_Model { get; set; }

        int Design_Life_Years { get; set; }

        int Flow_Scale_Objective { get; set; }

        float Flow_Scale_Lower { get; set; }

        float Flow_Scale_Upper { get; set; }
    }
}
