/*
 * Builds the geometric model of a roundabout from a Site. It keeps the options, drive side and
 * units, flags legs that sit one orientation step apart, wraps each site leg in a RoundaboutLeg,
 * and drives their calculations together with the centre island and kerb. Other components query
 * it by leg direction for radii, circulating widths and lane counts, and for the previous or next
 * existing leg around the ring. Eccentricity, Rotation and CentreIsland notify listeners through
 * ReactiveObject whenever they are set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using AlroVex.SI.Data;
using ContinuousLinq.Reactive;

namespace AlroVex.SI.Graphics.Layout.New.RoundaboutComponents
{
    public class Roundabout : ReactiveObject
    {
        public Dictionary<string, bool> Options { get; set; }

        public const double LegLengthAfterSplitter = 18;
        public const double ExtraLegLength = 6;

        /// <summary>
        /// Builds the model in fixed phases. Every leg computes its roundabout values, then every
        /// leg its leg values; next the centre island is made, then each leg's splitter offsets,
        /// and last the kerb. Each phase finishes for all legs before the next starts, so a later
        /// phase can read any leg's earlier results. A null options dictionary is replaced with an
        /// empty one, while a supplied one is kept by reference and later filled by GetOption.
        /// </summary>
        public Roundabout(Site site, Dictionary<string, bool> options)
        {
            if (options == null)
            {
                this.Options = new Dictionary<string, bool>();
            }
            else
            {
                this.Options = options;
            }
            this.Site = site;
            this.Legs = new RoundaboutLegContainer();
            this.DriveOnLeft = site.Driveonleft;

            // HasCloseLegs is true when two legs next to each other in orientation order are one
            // step apart. The gap is wrapped into 0 to 7 and the last leg is compared with the
            // first: orientations 7 and 0 give 0 - 7 = -7, which is raised to 1.
            var orderedLegs = site.Legs.OrderBy(l => l.Orientation).ToList();
            for (int index = 0; index < site.Legs.Count; index++)
            {
                var nextIndex = index + 1;
                if (nextIndex >= orderedLegs.Count)
                {
                    nextIndex = 0;
                }
                var difference = orderedLegs[nextIndex].Orientation - orderedLegs[index].Orientation;
                while (difference < 0)
                {
                    difference += 8;
                }
                while (difference > 7)
                {
                    difference -= 8;
                }
                if (difference == 1)
                {
                    this.HasCloseLegs = true;
                    break;
                }
            }

            foreach (var leg in site.Legs)
            {
                var roundaboutLeg = new RoundaboutLeg(leg, this);
                this.Legs.Add(roundaboutLeg);
            }
            foreach (RoundaboutLeg leg in this.Legs)
            {
                leg.CalculateRoundaboutValues();
            }
            foreach (RoundaboutLeg leg in this.Legs)
            {
                leg.CalculateLegValues();
            }
            this.CentreIsland = new CentreIsland(this);
            foreach (RoundaboutLeg leg in this.Legs)
            {
                leg.CalculateSplitterExitOutwardOffset();
                leg.CalculateSplitterEntryOutwardOffset();
            }
            this.Kerb = new Kerb(this);
        }

        /// <summary>
        /// Returns true if the given option is set to true. An option that
        /// doesn't exist yet is added as false, and false is returned.
        /// </summary>
        public bool GetOption(string optionName)
        {
            if (this.Options.ContainsKey(optionName))
            {
                return this.Options[optionName];
            }
            else
            {
                // Because missing names are written back, a dictionary passed to the constructor
                // gains an entry for every option that has been queried.
                this.Options.Add(optionName, false);
                return false;
            }
        }

        public enumSIUnits Units
        {
            get
            {
                return (enumSIUnits)this.Site.Units;
            }
        }

        public bool DriveOnLeft { get; private set; }

        public bool HasCloseLegs { get; private set; }

        public Site Site { get; private set; }

        public double CirculatingLaneExpandingFactor
        {
            get
            {
                return 0.9;
            }
        }

        public RoundaboutLegContainer Legs { get; private set; }

        public RoundaboutHelper.VehicleType VehicleType { get; set; }

        #region Dynamic properties

        private double _Eccentricity;
        /// <summary>
        /// Each setter raises changing and changed notifications around the store, even when the
        /// new value equals the old one.
        /// </summary>
        public double Eccentricity
        {
            get
            {
                return _Eccentricity;
            }
            set
            {
                this.OnPropertyChanging("Eccentricity");
                _Eccentricity = value;
                this.OnPropertyChanged("Eccentricity");
            }
        }

        private double _Rotation;
        public double Rotation
        {
            get
            {
                return _Rotation;
            }
            set
            {
                this.OnPropertyChanging("Rotation");
                _Rotation = value;
                this.OnPropertyChanged("Rotation");
            }
        }

        private CentreIsland _CentreIsland;
        public CentreIsland CentreIsland
        {
            get
            {
                return _CentreIsland;
            }
            set
            {
                this.OnPropertyChanging("CentreIsland");
                _CentreIsland = value;
                this.OnPropertyChanged("CentreIsland");
            }
        }

        public Kerb Kerb;

        public double GetR1(int i)
        {
            if (this.Legs.ContainsKey((Intersection.LegDirection)i))
            {
                return this.Legs[(Intersection.LegDirection)i].R1;
            }
            return 0.0;
        }

        /// <summary>
        /// Ignores directions without a leg and changes of 1.0 or less: with R1 at 30, 30.8 is
        /// dropped and 31.5 is stored.
        /// </summary>
        public void SetR1(int i, double r1)
        {
            if (this.Legs.ContainsKey((Intersection.LegDirection)i))
            {
                var key = (Intersection.LegDirection)i;
                if (Math.Abs(this.Legs[key].R1 - r1) > 1.0)
                {
                    this.Legs[key].R1 = r1;
                }
            }
        }

        /// <summary>
        /// Returns 0 until the centre island exists; after that it reads the island's NewR7s at the
        /// index given by i.LegDirection().
        /// </summary>
        public double GetNewR7(int i)
        {
            if (this.CentreIsland == null)
            {
                return 0;
            }
            return this.CentreIsland.NewR7s[(int)(i.LegDirection())];
        }

        public double GetR7(int i)
        {
            if (this.Legs.ContainsKey((Intersection.LegDirection)i))
            {
                return this.Legs[(Intersection.LegDirection)i].R7;
            }
            return 0.0;
        }

        /// <summary>
        /// Returns the leg data's Island_diameter, or 0.0 when the direction has no leg.
        /// </summary>
        public double GetCirculatingWidthLabel(int i)
        {
            if (this.Legs.ContainsKey((Intersection.LegDirection)i))
            {
                return this.Legs[(Intersection.LegDirection)i].Leg.LegRoundabout.Island_diameter;
            }
            return 0.0;
        }

        /// <summary>
        /// Uses the same dead band of 1.0 as SetR1.
        /// </summary>
        public void SetR7(int i, double r7)
        {
            if (this.Legs.ContainsKey((Intersection.LegDirection)i))
            {
                var key = (Intersection.LegDirection)i;
                if (Math.Abs(this.Legs[key].R7 - r7) > 1.0)
                {
                    this.Legs[key].R7 = r7;
                }
            }
        }

        /// <summary>
        /// R2 of the leg at the island's major-axis index, or -1 before the island exists.
        /// </summary>
        public double MajorR2
        {
            get
            {
                if (this.CentreIsland != null)
                {
                    return this.Legs[(Intersection.LegDirection)this.CentreIsland.IndexOfMajorAxis].R2;
                }
                return -1;
            }
        }

        /// <summary>
        /// Reduces the major-axis leg's R2 by the gap between the major and minor island radii: R2
        /// of 40 with MajorR7 25 and MinorR7 20 gives 35.
        /// </summary>
        public double MinorR2
        {
            get
            {
                if (this.CentreIsland != null)
                {
                    return this.Legs[(Intersection.LegDirection)this.CentreIsland.IndexOfMajorAxis].R2 - (this.CentreIsland.MajorR7 - this.CentreIsland.MinorR7);
                }
                return -1;
            }
        }

        #endregion

        /// <summary>
        /// Steps one direction at a time, +1 on left-hand drive and -1 otherwise, recursing until
        /// it reaches a direction that holds a leg; GetNextLeg steps the opposite way.
        /// </summary>
        public RoundaboutLeg GetPreviousLeg(Intersection.LegDirection direction)
        {
            var drivingDirection = this.DriveOnLeft ? 1 : -1;
            var westLeg = direction.Add(drivingDirection);
            if (this.Legs.ContainsKey(westLeg))
            {
                return this.Legs[westLeg];
            }
            return this.GetPreviousLeg(westLeg);
        }

        public RoundaboutLeg GetNextLeg(Intersection.LegDirection direction)
        {
            var drivingDirection = this.DriveOnLeft ? -1 : 1;
            var eastLeg = direction.Add(drivingDirection);
            if (this.Legs.ContainsKey(eastLeg))
            {
                return this.Legs[eastLeg];
            }
            return this.GetNextLeg(eastLeg);
        }

        /// <summary>
        /// Normalises i with LegDirection on each call. Where no leg exists, it steps the same way
        /// as GetPreviousLeg, so a missing direction takes the width of the nearest leg in that
        /// direction.
        /// </summary>
        public double GetCirculatingWidth(int i)
        {
            i = (int)i.LegDirection();
            if (this.Legs.ContainsKey((Intersection.LegDirection)i))
            {
                return this.Legs[(Intersection.LegDirection)i].CirculatingWidth;
            }
            if (this.DriveOnLeft)
            {
                return this.GetCirculatingWidth(i + 1);
            }
            return this.GetCirculatingWidth(i - 1);
        }

        /// <summary>
        /// Follows the same walk as GetCirculatingWidth but returns the lane count.
        /// </summary>
        public int GetCirculatingLanes(int i)
        {
            i = (int)i.LegDirection();
            if (this.Legs.ContainsKey((Intersection.LegDirection)i))
            {
                return this.Legs[(Intersection.LegDirection)i].CirculatingLanes;
            }
            if (this.DriveOnLeft)
            {
                return this.GetCirculatingLanes(i + 1);
            }
            return this.GetCirculatingLanes(i - 1);
        }

        /// <summary>
        /// Gives L or R for the drive side, followed by the legs' compass abbreviations in the
        /// container's order, for example "L N, E, S".
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append(this.DriveOnLeft ? "L " : "R ");
            var first = true;
            foreach (RoundaboutLeg leg in this.Legs)
            {
                if (!first)
                {
                    sb.Append(", ");
                }
                switch (leg.Direction)
                {
                    case Intersection.LegDirection.South:
                        sb.Append("S");
                        break;
                    case Intersection.LegDirection.SouthEast:
                        sb.Append("SE");
                        break;
                    case Intersection.LegDirection.East:
                        sb.Append("E");
                        break;
                    case Intersection.LegDirection.NorthEast:
                        sb.Append("NE");
                        break;
                    case Intersection.LegDirection.North:
                        sb.Append("N");
                        break;
                    case Intersection.LegDirection.NorthWest:
                        sb.Append("NW");
                        break;
                    case Intersection.LegDirection.West:
                        sb.Append("W");
                        break;
                    case Intersection.LegDirection.SouthWest:
                        sb.Append("SW");
                        break;
                }
                first = false;
            }
            return sb.ToString();
        }
    }
}
