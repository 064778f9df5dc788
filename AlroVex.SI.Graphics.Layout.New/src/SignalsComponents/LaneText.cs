/*
 * Creates a text control for a signal lane, rotated to follow the lane's leg and turned by a
 * further 180 when it would otherwise read upside down. The constructor fixes the size and
 * transform and records whether the text was turned. Position must then be called to place the
 * control on a canvas; it uses that flag and the leg's unit vectors.
 */
namespace AlroVex.SI.Graphics.Layout.New.SignalsComponents
{
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Media;
  using Arrows;

  public class LaneText
  {
    public LaneText(SignalLane lane, string text, double extraRotation)
    {
      Lane = lane;

      TextControl = new LaneTextControl {Text = text};

      // The angle is brought into (-180, 180] and then kept within ±90. A leg angle of 30 gives
      // 210, which becomes -150; that lies outside ±90, so it becomes 30 and flipped is set.
      var angle = Lane.Leg.Direction.Angle() + 180 + extraRotation;
      if (angle <= -180) angle = angle + 360;

      if (angle > 180) angle = angle - 360;

      if (angle < -90 || angle > 90)
      {
        angle += 180;
        flipped = true;
      }

      // The size follows the lane: a width of 10 times the lane width, and a height of 0.6 times
      // that width.
      TextControl.Width = lane.Width * 10;
      TextControl.Height = TextControl.Width * 0.6;

      var tg = new TransformGroup();

      // The translation runs before the rotation, so the text's anchor depends on the driving
      // side: the control is centred for left-hand driving and shifted by a full width for
      // right-hand driving.
      if (Lane.Leg.Signals.DriveOnLeft)
      {
        tg.Children.Add
          (new TranslateTransform(-TextControl.Width / 2, -TextControl.Height / 2));
        tg.Children.Add(new RotateTransform(angle));
      }
      else
      {
        tg.Children.Add
          (new TranslateTransform(+TextControl.Width / 2, -TextControl.Height / 2));
        tg.Children.Add(new RotateTransform(angle));
      }

      TextControl.RenderTransform = tg;
    }


    /// <summary>
    /// laneCentre is relative to origin. With insideLine set, the text moves one control width
    /// towards entry for approach lanes and towards exit for other lanes. Right-hand driving adds
    /// one more width, in a direction that depends on whether the text was flipped.
    /// </summary>
    public void Position(Point origin, Point laneCentre, bool insideLine)
    {
      var Xoffset = Lane.Leg.UnitVectors.TowardsEntry;
      var Yoffset = Lane.Leg.UnitVectors.TowardsExit;
      var pos = laneCentre + (Vector) origin;

      if (insideLine) pos += TextControl.Width * (Lane.IsApproach ? Xoffset : Yoffset);

      if (Lane.Leg.Signals.DriveOnRight)
      {
        if (flipped)
          pos += TextControl.Width * Xoffset;
        else
          pos += TextControl.Width * Yoffset;
      }

      Canvas.SetLeft(TextControl, pos.X);
      Canvas.SetTop(TextControl, pos.Y);
    }

    private bool flipped;


    public SignalLane Lane { get; private set; }

    public LaneTextControl TextControl { get; private set; }
  }
}
