/*
 * Chooses the arrow control that shows a lane's allowed movements and places it on a Canvas. Each
 * constructor picks the control from the discipline and sets its size and render transform; the
 * matching Position call then sets Canvas.Left and Canvas.Top. The first pair reads discipline,
 * angle and drive side from a SignalLane and its leg. The second pair takes them as arguments and
 * gets unit vectors from the caller.
 */
using AlroVex.SI.Data;
using AlroVex.SI.Graphics.Layout.New.Arrows;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AlroVex.SI.Graphics.Layout.New.SignalsComponents
{
    public class LaneDiscipline
    {
        public SignalLane Lane { get; private set; }
        public UserControl Arrow { get; private set; }
        /// <summary>
        /// These distances and sizes are multiplied by 10 wherever they are applied.
        /// </summary>
        public const double LANE_ARROW_DISTANCE_FROM_STOPLINE = 6.7;
        public const double LANE_ARROW_WIDTH = 3;
        public const double LANE_ARROW_LENGTH = 4.5;

        public LaneDiscipline(SignalLane lane, double extraRotation)
        {
            this.Lane = lane;

            // Add a new graphic
            switch (Lane.Lane.LaneApproach.Discipline)
            {
                // Discipline is held as an int and compared with the enum values cast to int; any
                // other value throws InvalidOperationException.
                case (int)enumSILaneDisciplines.Left: this.Arrow = new LeftArrow();
                    break;
                case (int)enumSILaneDisciplines.LeftRight: this.Arrow = new LeftRightArrow();
                    break;
                case (int)enumSILaneDisciplines.LeftThroughRight: this.Arrow = new LeftThroughRightArrow();
                    break;
                case (int)enumSILaneDisciplines.LeftThrough: this.Arrow = new LeftThroughArrow();
                    break;
                case (int)enumSILaneDisciplines.Right: this.Arrow = new RightArrow();
                    break;
                case (int)enumSILaneDisciplines.Through: this.Arrow = new ThroughArrow();
                    break;
                case (int)enumSILaneDisciplines.ThroughRight: this.Arrow = new ThroughRightArrow();
                    break;
                default:
                    throw new InvalidOperationException(String.Format("{0} is not a valid discipline", Lane.Lane.LaneApproach.Discipline));
            }

            // The leg's angle is turned by 180 degrees, plus any extra rotation from the caller.
            double rotation = (Lane.Leg.Direction.Angle()) + 180 + extraRotation;
            // The control is 30 by 45 before its transform, and the first transform stretches the
            // height by a further factor of 1.3.
            Arrow.Width = LANE_ARROW_WIDTH * 10;
            Arrow.Height = LANE_ARROW_LENGTH * 10;
            TransformGroup transform = new TransformGroup();
            transform.Children.Add(new ScaleTransform(1, 1.3));
            // Children apply in order: stretch, then shift, then rotate about the control's Canvas
            // position. The shift is half a width left on left-hand drive and half a width right
            // otherwise, and always half a height up.
            if (Lane.Leg.Signals.DriveOnLeft)
            {
                transform.Children.Add(new TranslateTransform(-Arrow.Width / 2, -Arrow.Height / 2));
                transform.Children.Add(new RotateTransform(rotation));
            }
            else
            {
                transform.Children.Add(new TranslateTransform(Arrow.Width / 2, -Arrow.Height / 2));
                transform.Children.Add(new RotateTransform(rotation));
            }
            Arrow.RenderTransform = transform;
        }

        public void Position(Point origin, Point laneCentre, bool atStopLine)
        {
            // For example, laneCentre (100, 50), origin (10, 10), atStopLine and Outwards (0, 1)
            // give (110, 60) plus 67, which is (110, 127), before any drive-side shift.
            Point placement = laneCentre + (Vector)(origin);
            if (atStopLine)
            {
                placement = placement + LANE_ARROW_DISTANCE_FROM_STOPLINE * 10 * Lane.Leg.UnitVectors.Outwards;
            }
            // Right-hand drive moves the arrow one width (30) towards the exit, which pairs with
            // the half-width shift to the right in the constructor.
            if (Lane.Leg.Signals.DriveOnRight)
            {
                placement += Arrow.Width * Lane.Leg.UnitVectors.TowardsExit;
            }
            Canvas.SetLeft(Arrow, placement.X);
            Canvas.SetTop(Arrow, placement.Y);
        }

        /// <summary>
        /// Rotation is used as given, without the 180-degree turn. Lane stays null, so use the
        /// Position overload that takes unitVectors, because the other one reads Lane.Leg.
        /// </summary>
        public LaneDiscipline(enumSILaneDisciplines discipline, bool driveOnLeft, double rotation)
        {
            switch (discipline)
            {
                case enumSILaneDisciplines.Left: this.Arrow = new LeftArrow();
                    break;
                case enumSILaneDisciplines.LeftRight: this.Arrow = new LeftRightArrow();
                    break;
                case enumSILaneDisciplines.LeftThroughRight: this.Arrow = new LeftThroughRightArrow();
                    break;
                case enumSILaneDisciplines.LeftThrough: this.Arrow = new LeftThroughArrow();
                    break;
                case enumSILaneDisciplines.Right: this.Arrow = new RightArrow();
                    break;
                case enumSILaneDisciplines.Through: this.Arrow = new ThroughArrow();
                    break;
                case enumSILaneDisciplines.ThroughRight: this.Arrow = new ThroughRightArrow();
                    break;
                default:
                    throw new InvalidOperationException(String.Format("{0} is not a valid discipline", discipline));
            }

            Arrow.Width = LANE_ARROW_WIDTH * 10;
            Arrow.Height = LANE_ARROW_LENGTH * 10;
            TransformGroup transform = new TransformGroup();
            transform.Children.Add(new ScaleTransform(1, 1.3));
            if (driveOnLeft)
            {
                transform.Children.Add(new TranslateTransform(-Arrow.Width / 2, -Arrow.Height / 2));
                transform.Children.Add(new RotateTransform(rotation));
            }
            else
            {
                transform.Children.Add(new TranslateTransform(Arrow.Width / 2, -Arrow.Height / 2));
                transform.Children.Add(new RotateTransform(rotation));
            }
            Arrow.RenderTransform = transform;
        }
        /// <summary>
        /// Follows the same placement rules as the other overload, with the drive side and unit
        /// vectors passed in.
        /// </summary>
        public void Position(Point origin, bool driveOnLeft, Point laneCentre, LegUnitVectors unitVectors, bool atStopLine = false)
        {
            Point placement = laneCentre + (Vector)(origin);
            if (atStopLine)
            {
                placement = placement + LANE_ARROW_DISTANCE_FROM_STOPLINE * 10 * unitVectors.Outwards;
            }
            if (!driveOnLeft)
            {
                placement = placement + Arrow.Width * unitVectors.TowardsExit;
            }
            Canvas.SetLeft(Arrow, placement.X);
            Canvas.SetTop(Arrow, placement.Y);
        }
    }
}
