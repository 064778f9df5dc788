/*
 * Holds the eight unit vectors around one intersection leg, read from a base table that the static
 * constructor builds once and all instances share. The cast value of the leg direction is how many
 * 45-degree steps that table is rotated. The drive side decides whether the clockwise or the
 * counterclockwise vector counts as towards the entry or the exit.
 */
using System.Windows;

namespace AlroVex.SI.Graphics.Layout.New
{
    public class LegUnitVectors
    {
        public Intersection.LegDirection Direction { get; private set; }
        public bool DriveOnLeft { get; private set; }

        public Vector Inwards { get { return unitVectors[0]; } }
        public Vector ClockwiseInwards { get { return unitVectors[1]; } }
        public Vector Clockwise { get { return unitVectors[2]; } }
        public Vector ClockwiseOutwards { get { return unitVectors[3]; } }
        public Vector Outwards { get { return unitVectors[4]; } }
        public Vector CounterClockwiseOutwards { get { return unitVectors[5]; } }
        public Vector CounterClockwise { get { return unitVectors[6]; } }
        public Vector CounterClockwiseInwards { get { return unitVectors[7]; } }

        /// <summary>
        /// Left-hand drive puts the entry clockwise of the leg; otherwise it is counterclockwise.
        /// TowardsExit always returns the other one.
        /// </summary>
        public Vector TowardsEntry
        {
            get
            {
                if (DriveOnLeft)
                {
                    return Clockwise;
                }
                else
                {
                    return CounterClockwise;
                }
            }
        }
        public Vector TowardsExit
        {
            get
            {
                if (DriveOnLeft)
                {
                    return CounterClockwise;
                }
                else
                {
                    return Clockwise;
                }
            }
        }

        /// <summary>
        /// Slot order matches the properties above: 0 is Inwards, 4 is Outwards and 7 is
        /// CounterClockwiseInwards.
        /// </summary>
        Vector[] unitVectors = new Vector[8];
        static Vector[] southUnitVectors;
        static LegUnitVectors()
        {
            southUnitVectors = new Vector[8];
            for (int i = 0; i < 8; i++)
            {
                // i = 0 gives 360, i = 1 gives 315, down to 45 at i = 7, so neighbouring slots are
                // 45 degrees apart, each of length 1.
                int angle = (8 - i) * 45;
                Point p = VectorUtils.ComputeCartesianCoordinate(angle, 1);
                southUnitVectors[i] = new Vector(p.X, p.Y);
            }
        }

        public LegUnitVectors(Intersection.LegDirection direction, bool driveOnLeft)
        {
            this.Direction = direction;
            this.DriveOnLeft = driveOnLeft;
            // Slot i takes base slot (i + numSteps) mod 8; for example, numSteps 2 gives base
            // slots 2 to 7 and then 0 and 1. The cast direction is assumed to lie in 0 to 7.
            int numSteps = (int)direction;
            for (int i = 0; i < 8 - numSteps; i++)
            {
                unitVectors[i] = southUnitVectors[i + numSteps];
            }
            for (int i = 0; i < numSteps; i++)
            {
                unitVectors[i + (8 - numSteps)] = southUnitVectors[i];
            }
        }
    }
}
