/*
 * Builds a WPF PathGeometry one segment at a time, converting each caller-supplied point from
 * origin- or centre-relative to absolute coordinates. Every Add method appends to the current
 * figure and then stores the segment's absolute end in EndPoint, so the next segment, the arc-flag
 * choice and Bezier control points all start from there. The constructor creates the first figure
 * and StartNewFigure adds further ones to the same Shape. LastEndAngle is set only by the Bezier
 * and elliptical-arc methods. With debug on, a second builder collects marker circles and
 * control-point lines, which DebugShape exposes as a dashed red Path.
 */
namespace AlroVex.SI.Graphics.Layout.New
{
  using System;
  using System.Windows;
  using System.Windows.Media;
  using System.Windows.Shapes;

  public class ShapeBuilder
  {
    /// <summary>
    /// Starts the first figure at (0,0) with no offset.
    /// </summary>
    public ShapeBuilder(bool debug) : this(new Point(), new Point(), debug) { }

    /// <summary>
    /// The start point is relative to origin: origin (10,5) and startPoint (2,3) start the figure
    /// at (12,8). The debug builder is created with debug false, so it never makes a builder of its
    /// own.
    /// </summary>
    public ShapeBuilder(Point origin, Point startPoint = default(Point), bool debug = false)
    {
      startPoint = startPoint + (Vector) origin;

      Shape = new PathGeometry();
      figure = new PathFigure {StartPoint = startPoint};
      Shape.Figures.Add(figure);

      EndPoint = startPoint;
      IsDebug = debug;

      if (debug)
        DebugShapeBuilder = new ShapeBuilder(new Point(), new Point(), false);
    }


    /// <summary>
    /// Starts on a circle: the point at startAngle and radius from VectorUtils, shifted by centre,
    /// then by origin in the chained constructor.
    /// </summary>
    public ShapeBuilder
      (Point origin, Point centre, double radius, double startAngle, bool debug)
      : this(origin, VectorUtils.ComputeCartesianCoordinate(startAngle, radius) 
                     + (Vector) centre, debug)
    {
    }

    /// <summary>
    /// Same as the circle form, but the start point lies on a rotated ellipse.
    /// </summary>
    public ShapeBuilder
      (Point origin, Point centre, double majorAxis, double minorAxis, double rotation,
       double startAngle, bool debug)
      : this
        (origin, VectorUtils.ComputeCartesianCoordinate(startAngle, majorAxis, minorAxis,
                   rotation)
                 + (Vector) centre, debug)
    {
    }

    public bool IsDebug { get; set; }

    public ShapeBuilder DebugShapeBuilder { get; private set; }


    /// <summary>
    /// Setting this directly does not change the geometry; it only moves the reference point that
    /// later arc-flag and Bezier control-point calculations start from.
    /// </summary>
    public Point EndPoint { get; set; }

    public PathGeometry Shape { get; private set; }

    public PathFigure CurrentFigure
    {
      get { return figure; }
    }


    /// <summary>
    /// Earlier figures stay in Shape, and segments added later go to the new figure.
    /// </summary>
    public void StartNewFigure(Point origin, Point startPoint)
    {
      startPoint = startPoint + (Vector) origin;

      EndPoint = startPoint;

      figure = new PathFigure {StartPoint = startPoint};
      Shape.Figures.Add(figure);
    }

    public void StartNewFigure
      (Point origin, Point centre, double radius, double startAngle)
    {
      StartNewFigure
        (origin, VectorUtils.ComputeCartesianCoordinate(startAngle, radius) +
                 (Vector) centre);
    }


    /// <summary>
    /// The centre is absolute and the sweep is always clockwise. The large-arc flag is set when the
    /// angles differ by 180 or more: a start angle of 30 and an endAngle of 250 differ by 220, so a
    /// large arc is drawn.
    /// </summary>
    public void AddArcSegment(Point centre, double radius, double endAngle)
    {
      var endPoint = VectorUtils.ComputeCartesianCoordinate(endAngle, radius);
      endPoint = endPoint + (Vector) centre;

      double radius1, angle1;
      // The large-arc flag is chosen from the angle of EndPoint measured from the centre.
      VectorUtils.ComputePolarCoordinate(EndPoint - (Vector) centre, out angle1, out radius1);

      var arc = new ArcSegment
                  (endPoint, new Size(radius, radius)
                   , 0
                   , Math.Abs(endAngle - angle1) < 180 ? false : true
                   , SweepDirection.Clockwise
                   , true);

      figure.Segments.Add(arc);

      EndPoint = endPoint;
    }

    /// <summary>
    /// Caller chooses the large-arc flag and the sweep direction, so this overload does not work
    /// them out.
    /// </summary>
    public void AddArcSegment
      (Point centre, double radius, double endAngle, bool isLargeArc
       , SweepDirection sweepDirection)
    {
      var endPoint = VectorUtils.ComputeCartesianCoordinate(endAngle, radius);
      endPoint = endPoint + (Vector) centre;

      double radius1, angle1;
      VectorUtils.ComputePolarCoordinate(EndPoint, out angle1, out radius1);

      var arc = new ArcSegment
                  (endPoint, new Size(radius, radius), 0, isLargeArc, sweepDirection, true);
      figure.Segments.Add(arc);

      EndPoint = endPoint;
    }

    /// <summary>
    /// Here end is an offset from centre, not a polar angle; the segment is returned so the caller
    /// can change it later.
    /// </summary>
    public ArcSegment AddArcSegment
      (Point centre, double radius, bool isLargeArc, SweepDirection sweepDirection, 
       Point end)
    {
      end = end + (Vector) centre;
      var arc
        = new ArcSegment(end, new Size(radius, radius), 0, isLargeArc, sweepDirection, true);
      figure.Segments.Add(arc);

      EndPoint = end;

      return arc;
    }


    /// <summary>
    /// Always a small clockwise arc.
    /// </summary>
    public void AddEllipticalArcSegment
      (Point centre, double majorAxis, double minorAxis, double rotation, double endAngle)
    {
      AddEllipticalArcSegment
        (centre, majorAxis, minorAxis, rotation, endAngle, false
         , SweepDirection.Clockwise);
    }

    /// <summary>
    /// Appends one large clockwise arc ending at angle 179 on the ellipse, within the current
    /// figure, which stays open.
    /// </summary>
    public void AddEllipse
      (Point centre, double majorAxis, double minorAxis, double rotation)
    {
      AddEllipticalArcSegment
        (centre, majorAxis, minorAxis, rotation, 179, true, SweepDirection.Clockwise);
    }

    public ArcSegment AddEllipticalArcSegment
      (Point centre, double majorAxis, double minorAxis, double rotation, double endAngle
       , bool isLargeArc, SweepDirection sweepDirection)
    {
      // Stores endAngle offset by 90 in the sweep direction, so a clockwise arc ending at 30
      // records 120.
      LastEndAngle = sweepDirection == SweepDirection.Clockwise
                       ? endAngle + 90
                       : endAngle - 90;

      var endPoint
        = VectorUtils.ComputeCartesianCoordinate(endAngle, majorAxis, minorAxis, rotation);
      endPoint = endPoint + (Vector) centre;

      // The two axes are used as the arc's x and y radii, and rotation tilts the ellipse.
      var arc
        = new ArcSegment
            (endPoint, new Size(majorAxis, minorAxis), rotation, isLargeArc, sweepDirection
             , true);

      figure.Segments.Add(arc);

      EndPoint = endPoint;

      return arc;
    }

    public ArcSegment AddEllipticalArcSegment
      (Point centre, double majorAxis, double minorAxis, double rotation, Point endPoint
       , bool isLargeArc, SweepDirection sweepDirection)
    {
      double rad, angle;
      // The angle comes from endPoint while it is still relative to centre, before the shift to
      // absolute coordinates.
      VectorUtils.ComputePolarCoordinate(endPoint, out angle, out rad);
      LastEndAngle = sweepDirection == SweepDirection.Clockwise
                       ? angle + 90
                       : angle - 90;

      endPoint = endPoint + (Vector) centre;

      var arc = new ArcSegment
                  (endPoint, new Size(majorAxis, minorAxis), rotation, isLargeArc
                   , sweepDirection, true);

      figure.Segments.Add(arc);

      EndPoint = endPoint;

      return arc;
    }


    public BezierSegment AddBezierSegment
      (Point origin, double startAngle, double startWeight, Point end, double endAngle
       , double endWeight)
    {
      return AddBezierSegment(origin, startAngle, startWeight, end, endAngle, endWeight, true);
    }

    /// <summary>
    /// Control-point distances scale with the mean of |dx| and |dy| between EndPoint and the
    /// absolute end. For EndPoint (0,0) and end (10,4) the mean is 7, so a startWeight of 0.5
    /// places the first control point 3.5 from the start, along startAngle. The second control
    /// point is measured from end along endAngle.
    /// </summary>
    public BezierSegment AddBezierSegment
      (Point origin, double startAngle, double startWeight, Point end, double endAngle
       , double endWeight, bool stroked)
    {
      LastEndAngle = endAngle;

      end = end + (Vector) origin;

      // Marks the start with a radius-4 circle and opens a debug figure there, so the lines that
      // follow trace start, control points and end in order.
      if (DebugShapeBuilder != null && IsDebug)
      {
        DebugShapeBuilder.AddDebugPoint(new Point(), EndPoint, 4);
        DebugShapeBuilder.StartNewFigure(new Point(), EndPoint);
      }

      double dX = Math.Abs(EndPoint.X - end.X), dY = Math.Abs(EndPoint.Y - end.Y);

      var endP1 = VectorUtils.ComputeCartesianCoordinate
                    (startAngle, startWeight * ((dX + dY) / 2));
      // Offset turns the polar vector into a point relative to the segment start; endP2 is made
      // relative to the end in the same way.
      endP1.Offset(EndPoint.X, EndPoint.Y);

      var endP2 = VectorUtils.ComputeCartesianCoordinate
                    (endAngle, endWeight * ((dX + dY) / 2));
      endP2.Offset(end.X, end.Y);

      if (DebugShapeBuilder != null && IsDebug)
      {
        DebugShapeBuilder.AddLine(new Point(), endP1);
        DebugShapeBuilder.AddLine(new Point(), endP2);
      }

      var arc = new BezierSegment(endP1, endP2, end, stroked);

      figure.Segments.Add(arc);

      EndPoint = end;

      if (DebugShapeBuilder != null && IsDebug)
      {
        DebugShapeBuilder.AddDebugPoint(new Point(), EndPoint, 4);
        DebugShapeBuilder.AddLine(new Point(), EndPoint);
      }

      return arc;
    }


    public LineSegment AddLine(Point origin, Point end)
    {
      return AddLine(origin, end, true);
    }

    /// <summary>
    /// end is relative to origin, and stroked false gives an invisible move that still advances
    /// EndPoint.
    /// </summary>
    public LineSegment AddLine(Point origin, Point end, bool stroked)
    {
      end = end + (Vector) origin;
      var arc = new LineSegment(end, stroked);
      figure.Segments.Add(arc);

      EndPoint = end;

      return arc;
    }


    /// <summary>
    /// Builds a separate figure with two points on a circle of radius size around debug, joined by
    /// a large clockwise arc. Inserting it at index 0 leaves the figure field unchanged, so later
    /// segments still go to the figure being built.
    /// </summary>
    public void AddDebugPoint(Point origin, Point debug, double size)
    {
      var start = VectorUtils.ComputeCartesianCoordinate(-179, size);
      var end = VectorUtils.ComputeCartesianCoordinate(+179, size);

      debug = debug + (Vector) origin;

      start = start + (Vector) debug;
      end = end + (Vector) debug;

      var debugCircle = new PathFigure {StartPoint = start};
      var arc = new ArcSegment
                  (end, new Size(size, size), 0, true, SweepDirection.Clockwise, true);
      debugCircle.Segments.Add(arc);

      Shape.Figures.Insert(0, debugCircle);
    }


    /// <summary>
    /// Returns a new Path on each call, and every one of them shares the debug builder's geometry.
    /// </summary>
    public Path DebugShape
    {
      get
      {
        return new Path
                 {
                   Stroke = Brushes.Red
                   , StrokeThickness = 1
                   , StrokeDashArray = new DoubleCollection {1, 1}
                   , Data = DebugShapeBuilder.Shape
                 };
      }
    }


    /// <summary>
    /// Left unchanged by line, circular-arc and figure methods.
    /// </summary>
    public double LastEndAngle;
    private PathFigure figure;
  }
}
