/*
 * Holds the layout module's shared pieces: the intersection enums and unit constants, an error box
 * for drawing failures, two entry points that render a site to an image, and extension methods for
 * compass leg directions and lanes. The image methods pick a roundabout or signals picture control
 * by the site's IsRoundaboutVariant, set its Site, call Reset, and pass the control to
 * ImageHelper. The leg direction helpers wrap arithmetic into the eight compass points and turn
 * them into angles.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using AlroVex.SI.Data;
using System.Windows.Media;

namespace AlroVex.SI.Graphics.Layout.New
{
    public class Intersection
    {
        public enum ControlType
        {
            Normal, SlipGiveWay, Signalised, Continuous, SlipStop
        }

        public enum LegDirection
        {
            South, SouthEast, East, NorthEast, North, NorthWest, West, SouthWest
        }

        /// <summary>
        /// A slip lane's LaneMovType under the names the roundabout lane lines read: Left is the
        /// give-way slip and UTurn the stop slip (the values of enumSILaneSlipType).
        /// </summary>
        public enum MovementType
        {
            Left = enumSILaneSlipType.GIVE_WAY, UTurn = enumSILaneSlipType.STOP
        }

        /// <summary>
        /// The exact international foot; the slip lane drawing multiplies feet by this same factor
        /// inline.
        /// </summary>
        public const double FEET_TO_METERS = 0.3048;
        public const double PIXELS_PER_METER = 10;

        public static void HandleLayoutException(Exception ex)
        {
            // The message text and caption are looked up from application resources by key, and
            // the full exception text is appended after the technical info heading.
            MessageBox.Show(Application.Current.TryFindResource("msgboxtextLayoutDrawingError") as string
                + Environment.NewLine + Environment.NewLine + Application.Current.TryFindResource("msgboxtextTechnicalInfo") + Environment.NewLine + ex.ToString(),
                Application.Current.TryFindResource("msgboxtextLayoutDrawingCaption") as string, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        public static System.Drawing.Image GetLayoutImage(Site site, bool includeMargin)
        {
            Control control;

            if (site.IsRoundaboutVariant)
            {
                // The roundabout picture is reset here, as in GetLayoutImageSource.
                control = new RoundaboutPicture(includeMargin) { Site = site };
                (control as RoundaboutPicture).Reset();
            }
            else
            {
                control = new SignalsPicture(includeMargin) { Site = site };
                (control as SignalsPicture).Reset();
            }

            return ImageHelper.GetBitmapFromControl(control);
        }

        /// <summary>
        /// Chooses the control exactly as GetLayoutImage does, but returns a WPF bitmap frame
        /// instead of a System.Drawing image.
        /// </summary>
        public static ImageSource GetLayoutImageSource(Site site, bool includeMargin)
        {
            Control control;

            if (site.IsRoundaboutVariant)
            {
                control = new RoundaboutPicture(includeMargin) { Site = site };
                (control as RoundaboutPicture).Reset();
            }
            else
            {
                control = new SignalsPicture(includeMargin) { Site = site };
                (control as SignalsPicture).Reset();
            }

            return ImageHelper.GetBitmapFrameFromControl(control);
        }
    }



    public static class Consts
    {
        public const double _DEG_TO_RAD = Math.PI / 180;
    }

    public static class LegDirectionExtensions
    {
        /// <summary>
        /// Turns by toAdd eighth turns and wraps round: North (4) plus 3 gives 7, SouthWest, and
        /// East (2) minus 3 gives -1, which also wraps to SouthWest.
        /// </summary>
        public static Intersection.LegDirection Add(this Intersection.LegDirection legDirection, int toAdd)
        {
            var temp = (int)legDirection + toAdd;
            return temp.LegDirection();
        }

        public static Intersection.LegDirection Normalize(this Intersection.LegDirection legDirection)
        {
            return ((int)legDirection).LegDirection();
        }

        /// <summary>
        /// Wraps any int into 0..7 in whole turns of 8, so -9 becomes 7 and 10 becomes 2; each loop
        /// pass removes one turn.
        /// </summary>
        public static Intersection.LegDirection LegDirection(this int legDirection)
        {
            while (legDirection < 0)
                legDirection += 8;

            while (legDirection > 7)
                legDirection -= 8;

            return (Intersection.LegDirection)legDirection;
        }

        /// <summary>
        /// Maps each point to degrees in (-180, 180], stepping -45 per point from South at 180:
        /// East gives 90, North 0, West -90 and SouthWest -135.
        /// </summary>
        public static double Angle(this Intersection.LegDirection legDirection)
        {
            double result = (int)legDirection * -45 + 180;

            while (result > 180)
                result -= 360;

            while (result <= -180)
                result += 360;

            return result;
        }
    }

    public static class LaneExtensions
    {
        /// <summary>
        /// True only for a non-Ordinary lane type that carries the turn on the driving side plus
        /// one other movement: left with through or right when driving on the left, and right with
        /// through or left otherwise.
        /// </summary>
        public static bool IsSharedSlipOrContinuous(this Lane lane)
        {
            var type = (enumSILaneTypes)lane.LaneApproach.Type;

            if (type != enumSILaneTypes.Ordinary)
            {
                if (lane.Leg.Site.Driveonleft)
                    return lane.LaneApproach.HasDisciplineLeft && (lane.LaneApproach.HasDisciplineThrough || lane.LaneApproach.HasDisciplineRight);
                else
                    return lane.LaneApproach.HasDisciplineRight && (lane.LaneApproach.HasDisciplineThrough || lane.LaneApproach.HasDisciplineLeft);
            }
            else
                return false;
        }
    }
}
