namespace AlroVex.SI.Data
{
    /// <summary>
    /// The give-way rules a new site's opposing movements start from.
    /// ConflictMatrix[set, type, origin, turn, opposing turn] is true when the opposing movement
    /// opposes the movement, that is, when the movement gives way to it.
    /// - set is Site.PriorityModelSet: 0 driving on the left, 1 driving on the left under the New
    ///   Zealand rule, 2 driving on the right;
    /// - type is enumSIPrioritySetType: EqualSum when both movements have the same priority,
    ///   MinorOverMajor when the movement is sign controlled and the opposing one is not;
    /// - origin is the opposing movement's origin turned so that the movement comes from 0
    ///   (Site.LegRemap); the turns are enumSITurnDesignations.
    /// The rules are read off the paths through the intersection: two movements conflict when
    /// their paths cross or they leave by the same leg. A minor movement gives way to every major
    /// movement it conflicts with. Between movements of the same priority only those from the
    /// opposite leg give way, and only the one turning across the traffic does: a right turn when
    /// driving on the left, a left turn when driving on the right. Under the New Zealand rule a
    /// left turn gives way to the opposite right turn instead.
    /// </summary>
    public static class PrioritesHelper
    {
        public static readonly bool[,,,,] ConflictMatrix = BuildConflictMatrix();

        private const int NUM_SETS = 3;
        private const int NUM_SET_TYPES = 2;
        private const int NUM_ORIENTATIONS = 8;
        private const int NUM_TURNS = 3;

        /// <summary>
        /// Half the angle between a leg's entry and exit point on the edge of the intersection.
        /// </summary>
        private const double LANE_SIDE_OFFSET = 10.0;

        private static bool[,,,,] BuildConflictMatrix()
        {
            var matrix = new bool[NUM_SETS, NUM_SET_TYPES, NUM_ORIENTATIONS, NUM_TURNS, NUM_TURNS];
            for (int set = 0; set < NUM_SETS; set++)
            {
                bool driveonleft = set != 2;
                bool nzrule = set == 1;
                int turnacross = driveonleft ? (int)enumSITurnDesignations.R : (int)enumSITurnDesignations.L;

                for (int origin = 1; origin < NUM_ORIENTATIONS; origin++)
                    for (int turn = 0; turn < NUM_TURNS; turn++)
                        for (int opposingturn = 0; opposingturn < NUM_TURNS; opposingturn++)
                        {
                            bool conflict = Conflicts(0, turn, origin, opposingturn, driveonleft);
                            matrix[set, (int)enumSIPrioritySetType.MinorOverMajor, origin, turn, opposingturn] = conflict;

                            bool yields = turn == turnacross;
                            if (nzrule && turn == (int)enumSITurnDesignations.L && opposingturn == (int)enumSITurnDesignations.R)
                                yields = true;
                            if (nzrule && turn == (int)enumSITurnDesignations.R && opposingturn == (int)enumSITurnDesignations.L)
                                yields = false;
                            matrix[set, (int)enumSIPrioritySetType.EqualSum, origin, turn, opposingturn] =
                                conflict && yields && origin == (int)enumSICompassPointType.North;
                        }
            }
            return matrix;
        }

        /// <summary>
        /// Leg number of the destination of a turn, with legs numbered anticlockwise: a left turn
        /// leaves by the leg two steps clockwise, a right turn two steps anticlockwise.
        /// </summary>
        private static int Destination(int origin, int turn)
        {
            switch ((enumSITurnDesignations)turn)
            {
                case enumSITurnDesignations.L: return (origin + 6) % NUM_ORIENTATIONS;
                case enumSITurnDesignations.T: return (origin + 4) % NUM_ORIENTATIONS;
                default: return (origin + 2) % NUM_ORIENTATIONS;
            }
        }

        /// <summary>
        /// Angle, anticlockwise in degrees, of the point where traffic enters or leaves by a leg.
        /// Traffic keeps to its side of the road, so the entry lies clockwise of the leg's centre
        /// line when driving on the left, and anticlockwise when driving on the right.
        /// </summary>
        private static double Point(int leg, bool entry, bool driveonleft)
        {
            return leg * 45.0 + (entry == driveonleft ? -LANE_SIDE_OFFSET : LANE_SIDE_OFFSET);
        }

        private static bool Conflicts(int origin, int turn, int opposingorigin, int opposingturn, bool driveonleft)
        {
            int destination = Destination(origin, turn);
            int opposingdestination = Destination(opposingorigin, opposingturn);

            // Leaving by the same leg: the paths merge.
            if (destination == opposingdestination) return true;

            double a = Point(origin, true, driveonleft), b = Point(destination, false, driveonleft);
            double c = Point(opposingorigin, true, driveonleft), d = Point(opposingdestination, false, driveonleft);

            // Two chords of a circle cross when exactly one end of the second lies on the arc
            // between the ends of the first.
            return IsOnArc(c, a, b) != IsOnArc(d, a, b);
        }

        private static bool IsOnArc(double angle, double from, double to)
        {
            return Normalise(angle - from) < Normalise(to - from);
        }

        private static double Normalise(double angle)
        {
            return ((angle % 360.0) + 360.0) % 360.0;
        }
    }
}
