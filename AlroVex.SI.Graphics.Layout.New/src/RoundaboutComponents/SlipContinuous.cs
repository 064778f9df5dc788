/*
 * Carries a lane, its outer and inner lanes, a shared flag and the distance to the neighbouring
 * leg as an intersection component. Render and Shape throw NotSupportedException, so only its data
 * is usable.
 */
using System;
using System.Collections.Generic;
using AlroVex.SI.Data;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Media.Effects;

namespace AlroVex.SI.Graphics.Layout.New.RoundaboutComponents
{
    public class SlipContinuous : IntersectionComponent
    {
        public SlipContinuous(Lane lane, IEnumerable<Lane> outerLanes, IEnumerable<Lane> innerLanes, bool isShared, int distanceToNeighboringLeg)
        {
            this.Lane = lane;
            // The sequences are kept as passed without being enumerated, so a deferred query is
            // evaluated each time the property is read.
            this.OuterLanes = outerLanes;
            this.InnerLanes = innerLanes;
            this.IsShared = isShared;
            this.DistanceToNeighboringLeg = distanceToNeighboringLeg;
        }

        public Lane Lane { get; private set; }
        public IEnumerable<Lane> OuterLanes { get; private set; }
        public IEnumerable<Lane> InnerLanes { get; private set; }
        public bool IsShared { get; private set; }
        public int DistanceToNeighboringLeg { get; private set; }

        public override void Render(Point origin)
        {
            throw new NotSupportedException();
        }

        public override PathGeometry Shape
        {
            get { throw new NotSupportedException(); }
        }
    }
}
