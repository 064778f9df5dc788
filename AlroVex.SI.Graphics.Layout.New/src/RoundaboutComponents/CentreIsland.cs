/*
 * Keeps a roundabout's central island consistent with the R7 radii of its eight direction indices,
 * and draws it as an ellipse. The constructor subscribes to R7 changes on each leg present at that
 * moment and runs CalculateR7s once; each later R7 change on those legs reruns it. CalculateR7s
 * picks the largest R7 as the major axis, derives the minor and diagonal radii, and writes all
 * eight back through Roundabout.SetR7. It also sets the roundabout's eccentricity and rotation.
 * Render and RenderCirculatingWidthArrows read MajorR7, MinorR7 and rotation, so they reflect the
 * last recalculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using AlroVex.SI.Data;
using System.Windows.Controls;
using System.Windows;
using System.ComponentModel;

namespace AlroVex.SI.Graphics.Layout.New.RoundaboutComponents
{
    public class CentreIsland : IntersectionComponent
    {
        /// <summary>
        /// Axis rotation in degrees, set by CalculateR7s from the major-axis index and shared by
        /// both render methods.
        /// </summary>
        private double rotation;
        private PathGeometry _Shape;
        private PathGeometry _CirculatingWidthArrows;
        double[] R7Increases = new double[8];
        /// <summary>
        /// Radius for each of the eight direction indices, as written back by the last CalculateR7s
        /// run.
        /// </summary>
        public double[] NewR7s = new double[8];

        public CentreIsland(Roundabout roundabout)
        {
            CirculatingWidthLabels = new List<TextBlock>();

            this.Roundabout = roundabout;

            for (int i = 0; i <= 7; i++)
            {
                Intersection.LegDirection direction = (Intersection.LegDirection)i;
                if (roundabout.Legs.ContainsKey(direction))
                {
                    RoundaboutLeg leg = roundabout.Legs[direction];
                    // Only legs present at construction are subscribed, so legs added later do not
                    // trigger a recalculation.
                    leg.PropertyChanged += new PropertyChangedEventHandler(leg_PropertyChanged);
                }
            }

            CalculateR7s();
        }

        void leg_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "R7")
            {
                CalculateR7s();
            }
        }

        public void AddR7Increase(int i, double increase)
        {
            R7Increases[i] += increase;
        }

        public Roundabout Roundabout { get; private set; }

        public int IndexOfMajorAxis { get; private set; }
        public int IndexOfMinorAxis { get; private set; }

        public double MajorR7 { get; private set; }
        public double MinorR7 { get; private set; }

        /// <summary>
        /// The largest R7 becomes the major axis. Because the test is strict, ties keep the lowest
        /// index, and if every R7 is 0 the major index stays 0 with MajorR7 at 0.
        /// </summary>
        private void CalculateR7s()
        {
            int majorAxis = 0;

            MajorR7 = 0;
            MinorR7 = 0;

            // Find the major axis and set the index value
            for (int i = 0; i <= 7; i++)
            {
                double value = Roundabout.GetR7(i);

                if (value > MajorR7)
                {
                    majorAxis = (int)i;
                    MajorR7 = value;
                }
            }

            // Each index step is 45°, so index 3 gives 90 − 135 = −45. Index 7 gives −225, and
            // adding a half turn yields −45, which is the same ellipse orientation.
            rotation = 90 - majorAxis * 45;
            while (rotation < -180)
            {
                rotation += 180;
            }
            while (rotation > 180)
            {
                rotation -= 180;
            }

            int majorAxisOpposite = majorAxis + 4;

            // These are the directions 90° either side of the major axis. The raw sums can fall
            // outside 0–7 (−2 and 2 for major axis 0) and are passed to GetR7 unchanged.
            int minorAxis1 = majorAxis - 2;
            int minorAxis2 = majorAxis + 2;

            majorAxis = (int)LegDirectionExtensions.LegDirection(majorAxis);
            majorAxisOpposite = (int)LegDirectionExtensions.LegDirection(majorAxisOpposite);

            double m1 = Roundabout.GetR7(minorAxis1);
            double m2 = Roundabout.GetR7(minorAxis2);

            MinorR7 = Math.Max(m1, m2);
            // Ties choose minorAxis2, and the stored index is the raw sum, not normalised.
            IndexOfMinorAxis = m1 > m2 ? minorAxis1 : minorAxis2;

            if (MinorR7 == 0)
            {
                MinorR7 = MajorR7;
            }

            // With a ratio of 1, any MinorR7 below MajorR7 is raised to it, so 15 against 20
            // becomes 20, giving a circle and eccentricity 0. If MajorR7 is 0, the division is NaN
            // and the comparison is false.
            double ratio = 1;
            if (MinorR7 / MajorR7 < ratio)
            {
                MinorR7 = MajorR7 * ratio;
            }

            // This is the ellipse radius at 45° from its axes, ab/√((a²+b²)/2). Radii 20 and 10
            // give 200/√250 ≈ 12.65, and equal radii return that radius.
            double adjusted = MajorR7 * MinorR7 / Math.Sqrt(Math.Pow(MajorR7, 2) / 2 + Math.Pow(MinorR7, 2) / 2);

            for (int i = 0; i <= 7; i++)
            {
                // Reduces the offset from the major axis into 0–3. A value of 0 lies on the major
                // axis or opposite it, 2 lies at 90°, and 1 or 3 lie on the diagonals. For
                // example, with major 2 and i = 0, −2 + 4 = 2, so index 0 gets the minor radius.
                int index = i - majorAxis;
                while (index < 0)
                {
                    index += 4;
                }
                while (index > 3)
                {
                    index -= 4;
                }
                switch (index)
                {
                    case 0:
                        NewR7s[i] = MajorR7; break;
                    case 1:
                    case 3:
                        // A diagonal keeps its own R7 when that already exceeds the ellipse
                        // radius.
                        NewR7s[i] = Math.Max(Roundabout.GetR7(i), adjusted); break;
                    case 2:
                        NewR7s[i] = MinorR7; break;
                }

                // Every index is written back, so the roundabout's radii are overwritten with
                // these ellipse-consistent values.
                Roundabout.SetR7(i, NewR7s[i]);
            }

            IndexOfMajorAxis = majorAxis;

            // Standard ellipse eccentricity, √(a²−b²)/a.
            Roundabout.Eccentricity = Math.Sqrt(Math.Pow(MajorR7, 2) - Math.Pow(MinorR7, 2)) / MajorR7;
            Roundabout.Rotation = this.rotation;
        }

        public override PathGeometry Shape
        {
            get { return _Shape; }
        }

        public PathGeometry CirculatingWidthArrows
        {
            get { return _CirculatingWidthArrows; }
        }

        public List<TextBlock> CirculatingWidthLabels { get; private set; }

        public override void Render(System.Windows.Point origin)
        {
            // Clears the figures of the previous geometry before a new one replaces it.
            if(_Shape != null) _Shape.Figures.Clear();

            // Radii are (R7 − 1) × 10, so R7 15 draws 140. The figure starts at −135°, and the
            // eight arcs end at 180°, 135°, …, −135°, closing where it began.
            ShapeBuilder builder = new ShapeBuilder(origin, new Point(0, 0), (MajorR7 - 1) * 10, (MinorR7 - 1) * 10, rotation, -135, false);

            for (int i = 0; i <= 7; i++)
            {
                var railRadius1 = (this.MajorR7 - 1) * 10;
                var railRadius2 = (this.MinorR7 - 1) * 10;
                var angle = 180 - i * 45.0;
                builder.AddEllipticalArcSegment(origin, railRadius1, railRadius2, rotation, angle, false, SweepDirection.Counterclockwise);
            }

            _Shape = builder.Shape;
        }

        public void RenderCirculatingWidthArrows(Point origin)
        {
            ShapeBuilder builder = new ShapeBuilder(new Point(), new Point(), false);
            for (int i = 0; i <= 7; i++)
            {
                var railRadius1 = (this.MajorR7 - 1) * 10;
                var railRadius2 = (this.MinorR7 - 1) * 10;

                if (Roundabout.Legs.ContainsKey(LegDirectionExtensions.LegDirection(i)))
                {
                    RoundaboutLeg leg = Roundabout.Legs[LegDirectionExtensions.LegDirection(i)];

                    var circulatingWidth = Roundabout.GetCirculatingWidthLabel(i);

                    if (circulatingWidth != 0)
                    {
                        var angle1 = default(double);
                        var angle2 = default(double);
                        var throwaway = default(double);
                        // Only the angles of the two leg points are used; the distances go to the
                        // discarded variable.
                        VectorUtils.ComputePolarCoordinate(leg.SplitterEntryEnd, out angle1, out throwaway);
                        VectorUtils.ComputePolarCoordinate(leg.StopLineEnd, out angle2, out throwaway);

                        // The arrow angle is the mean of the splitter-entry-end and stop-line-end
                        // angles. It is turned by 180° when the mean exceeds angle2 under
                        // left-hand driving, or falls below it under right-hand driving.
                        angle1 = (angle1 + angle2) / 2;

                        if (Roundabout.DriveOnLeft)
                        {
                            if (angle1 > angle2)
                            {
                                angle1 += 180;
                            }
                        }
                        else
                        {
                            if (angle1 < angle2)
                            {
                                angle1 += 180;
                            }
                        }

                        // This is the opposite of the arrow angle. The shaft runs from the ellipse
                        // point to 5 units along it, and the label centre sits 25 further.
                        var density = angle1 - 180;

                        Point point = VectorUtils.ComputeCartesianCoordinate(angle1, railRadius1, railRadius2, rotation);
                        Point point1 = VectorUtils.ComputeCartesianCoordinate(point, density, 5);
                        Point point2 = VectorUtils.ComputeCartesianCoordinate(point1, density, 25);

                        // The arrowhead barbs are 12 long at ±45° to the shaft, each drawn as its
                        // own figure ending at the tip.
                        Point arrowStart = VectorUtils.ComputeCartesianCoordinate(point, density + 45, 12);
                        Point arrowEnd = VectorUtils.ComputeCartesianCoordinate(point, density - 45, 12);

                        builder.StartNewFigure(origin, arrowStart);
                        builder.AddLine(origin, point);
                        builder.StartNewFigure(origin, arrowEnd);
                        builder.AddLine(origin, point);
                        builder.AddLine(origin, point1);

                        TextBlock label = new TextBlock() { Text = Math.Round(circulatingWidth, 1).ToString(), FontFamily = new FontFamily("Verdana"), FontSize = 26 };
                        // Measuring within 200 × 200 fills DesiredSize before layout, so the
                        // translate can centre the label on point2.
                        label.Measure(new Size(200, 200));
                        label.RenderTransform = new TranslateTransform(-label.DesiredSize.Width / 2, -label.DesiredSize.Height / 2);
                        Canvas.SetLeft(label, (point2.X + origin.X));
                        Canvas.SetTop(label, (point2.Y + origin.Y));
                        // Labels are appended, and this method never clears the list, so each call
                        // adds another set.
                        this.CirculatingWidthLabels.Add(label);
                    }
                }
            }

            _CirculatingWidthArrows = builder.Shape;
        }
    }
}
