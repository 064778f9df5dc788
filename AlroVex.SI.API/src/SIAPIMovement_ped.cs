/*
 * Wraps one pedestrian movement record for COM callers. Every property reads or writes straight
 * through to the Movement_ped held in InternalMovementPed, with no copying, conversion or
 * validation, so a write changes the underlying record at once. Site returns whichever SIAPISite
 * was passed to SetSite. The record and the site are set separately and neither setter reads the
 * other, but every member except Site throws NullReferenceException until InternalMovementPed is
 * assigned.
 */
using System;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [System.Runtime.InteropServices.Guid("72015B5B-8F4A-4645-98E0-EE9BB51FD927")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class SIAPIMovement_ped : ISIAPIMovement_ped
    {
        /// <summary>
        /// The backing record; it starts null, so each pass-through member depends on
        /// InternalMovementPed being assigned first.
        /// </summary>
        private Movement_ped _internal_movement_ped = null;

        internal Movement_ped InternalMovementPed
        {
            get
            {
                return _internal_movement_ped;
            }
            set
            {
                _internal_movement_ped = value;
            }
        }

        /// <summary>
        /// Held only for the Site property; no other member reads it.
        /// </summary>
        private SIAPISite _apiSite;

        internal void SetSite(SIAPISite site)
        {
            _apiSite = site;
        }

        #region ISIAPIMovement_ped Members

        /// <summary>
        /// Origin, Stage and Exists have no setter in this wrapper, so callers can read them but
        /// not change them from here, unlike the writable values below.
        /// </summary>
        public int Origin
        {
            get
            {
                return _internal_movement_ped.Origin;
            }
        }

        public int Stage
        {
            get
            {
                return _internal_movement_ped.Stage;                
            }
        }

        public bool Exists
        {
            get
            {
                return _internal_movement_ped.Exists;
            }
        }

        /// <summary>
        /// Returns null if SetSite was never called.
        /// </summary>
        public ISIAPISite Site
        {
            get 
            {
                return _apiSite;
            }
        }

        public float Volume
        {
            get
            {
                return _internal_movement_ped.Volume;
            }
            set
            {
                _internal_movement_ped.Volume = value;
            }
        }

        /// <summary>
        /// The value and its _user flag are stored independently; setting
        /// Practical_degree_of_saturation does not change Practical_degree_of_saturation_user, and
        /// the reverse holds too.
        /// </summary>
        public float Practical_degree_of_saturation
        {
            get
            {
                return _internal_movement_ped.Practical_degree_of_saturation;
            }
            set
            {
                _internal_movement_ped.Practical_degree_of_saturation = value;
            }
        }

        public bool Practical_degree_of_saturation_user
        {
            get
            {
                return _internal_movement_ped.Practical_degree_of_saturation_user;
            }
            set
            {
                _internal_movement_ped.Practical_degree_of_saturation_user = value;
            }
        }

        public float Approach_distance
        {
            get
            {
                return _internal_movement_ped.Approach_distance;
            }
            set
            {
                _internal_movement_ped.Approach_distance = value;
            }
        }

        public float Peak_flow_factor
        {
            get
            {
                return _internal_movement_ped.Peak_flow_factor;
            }
            set
            {
                _internal_movement_ped.Peak_flow_factor = value;
            }
        }

        public float Queue_space
        {
            get
            {
                return _internal_movement_ped.Queue_space;
            }
            set
            {
                _internal_movement_ped.Queue_space = value;
            }
        }

        public float Walking_speed
        {
            get
            {
                return _internal_movement_ped.Walking_speed;
            }
            set
            {
                _internal_movement_ped.Walking_speed = value;
            }
        }

        public float Flow_scale
        {
            get
            {
                return _internal_movement_ped.Flow_scale;
            }
            set
            {
                _internal_movement_ped.Flow_scale = value;
            }
        }

        public float Growth_rate
        {
            get
            {
                return _internal_movement_ped.Growth_rate;
            }
            set
            {
                _internal_movement_ped.Growth_rate = value;
            }
        }

        /// <summary>
        /// As with the saturation pair, Exit_distance and Exit_distance_user are written separately
        /// and neither setter touches the other.
        /// </summary>
        public float Exit_distance
        {
            get
            {
                return _internal_movement_ped.Exit_distance;
            }
            set
            {
                _internal_movement_ped.Exit_distance = value;
            }
        }

        public bool Exit_distance_user
        {
            get
            {
                return _internal_movement_ped.Exit_distance_user;
            }
            set
            {
                _internal_movement_ped.Exit_distance_user = value;
            }
        }

        /// <summary>
        /// Unlike the other quantities this one is an int; values pass through unchanged with no
        /// range check.
        /// </summary>
        public int Saturation_flow
        {
            get
            {
                return _internal_movement_ped.Saturation_flow;
            }
            set
            {
                _internal_movement_ped.Saturation_flow = value;
            }
        }

        /// <summary>
        /// Crossing_distance and Crossing_distance_user follow the same pattern: two independent
        /// pass-through values.
        /// </summary>
        public float Crossing_distance
        {
            get
            {
                return _internal_movement_ped.Crossing_distance;
            }
            set
            {
                _internal_movement_ped.Crossing_distance = value;
            }
        }

        public bool Crossing_distance_user
        {
            get
            {
                return _internal_movement_ped.Crossing_distance_user;
            }
            set
            {
                _internal_movement_ped.Crossing_distance_user = value;
            }
        }

        /// <summary>
        /// Passed through as given, including null; no format check happens here.
        /// </summary>
        public string Movement_id
        {
            get
            {
                return _internal_movement_ped.Movement_id;
            }
            set
            {
                _internal_movement_ped.Movement_id = value;
            }
        }

        #endregion
    }
}
