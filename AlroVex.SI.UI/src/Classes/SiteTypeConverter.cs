using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using AlroVex.SI.Data;
using AlroVex.SI.Resources;
using System.Globalization;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Classes
{
    /// <summary>
    /// From the passed <see cref="Leg"/> (value) construct a string summarising
    /// the sign control or type of intersection control of the vehicle
    /// movements starting at that leg (by orientation). 
    /// </summary>
    [ValueConversion(typeof(Object), typeof(String))]
    public class SiteTypeConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            Leg leg = value as Leg;

            // Non-Leg input leaves the target value unchanged.
            if (leg == null) return Binding.DoNothing;

            Site site = leg.Site;

            // Signalised site:
            if (site.IsSignals) return enumSIIntersectionTypes.SIGNALS;

            // Roundabout or metered roundabout
            if (site.IsRoundabout == true || site.IsRoundaboutMetered == true) return enumSIIntersectionTypes.ROUNDABOUT;

            // All-way stop
            if (site.IsAWS) return Application.Current.TryFindResource("dialogtextLTRMovementSignControl_2");

            // Sign-controlled
            if (site.IsSignControlled)
            {
                // Only the first vehicle movement starting at this leg supplies the label. If
                // there is none, the result is an empty string.
                foreach (var movement in site.Movement_vehicle_ltrs.Where(i => i.Origin == leg.Orientation && i.Type == (int)enumSIMovementType.VEHICLE))
                {
                    // The resource key is built from the sign control value.
                    var s = Application.Current.TryFindResource(string.Format("dialogtextLTRMovementSignControl_{0}",
                        movement.MovementVehicleLTRSigncontrolled.Sign_control));

                    // A missing resource gives an empty string.
                    return s == null ? "" : s.ToString();
                }

                return "";
            }

            // No sign control
            return "";
        }

        public Object ConvertBack(Object value, Type targetTypes, Object parameter, CultureInfo culture)
        {
            // The conversion is one-way only.
            throw new NotSupportedException();
        }
    }
}
