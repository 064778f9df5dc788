/*
 * Exposes a site's cost inputs: a Cost_Unit string and float values for fuel, Mass_LV, Mass_HV,
 * income and time value, plus a link back to the site.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    [Guid("14D7F977-E89D-4065-BAE5-1DF649975AC9")]
    public interface ISIAPICost
    {
        ISIAPISite Site { get; }

        string Cost_Unit { get; set; }

        float Fuel_Pump_Price { get; set; }

        float Fuel_Resource_Cost_Factor { get; set; }

        float Ratio_Running_Fuel_Cost { get; set; }

        float Mass_LV { get; set; }

        float Mass_HV  { get; set; }

        float Average_Income { get; set; }

        float Time_Value_Factor  { get; set; }
    }
}
