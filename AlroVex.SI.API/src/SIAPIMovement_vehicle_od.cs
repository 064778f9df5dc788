/*
 * Wraps one origin–destination vehicle movement for COM clients. The identity fields are
 * read-only, while the volume, flow, distance, speed and negotiation values are read and written
 * straight through to the internal Data.Movement_vehicle_od. The internal object must be assigned
 * before any property is used. Otherwise every accessor throws NullReferenceException. SetSite
 * only records the owning API site, which the Site property returns.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// Provides an API to internal Data.Movement_vehicle_od objects.
    /// </summary>
    [Guid("F7E16D79-4D36-46a2-898A-6F9583FA0B04")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public sealed class SIAPIMovement_vehicle_od : ISIAPIMovement_vehicle_od
    {


        // ########################################################################################################
        // Internal fields


        // Movement (private)
        private Data.Movement_vehicle_od _internal_movement_vehicle_od;
        /// <summary>
        /// Null until SetSite is called.
        /// </summary>
        private SIAPISite _apiSite;



        // ########################################################################################################
        // Internal properties

        // Internal source of the Movement_vehicle_od
        internal Data.Movement_vehicle_od InternalMovementVehicleOD
        {
            get { return _internal_movement_vehicle_od; }
            // Plain assignment with nothing cached. Every property below reads the object live, so
            // changes made to it elsewhere show up at once.
            set { _internal_movement_vehicle_od = value; }
        }

        // API Site containing the movements and static descriptors for retrieving base values
        internal void SetSite(SIAPISite site)
        {
            _apiSite = site;
        }


        // ########################################################################################################
        // Properties and methods


        public int Origin
        {
            // Origin, Destination, Turndesignation and Exists have no setters, so a movement's
            // identity cannot be changed through this wrapper.
            get { return _internal_movement_vehicle_od.Origin; }
        }

        public int Destination
        {
            get { return _internal_movement_vehicle_od.Destination; }
        }

        public int Turndesignation
        {
            get { return _internal_movement_vehicle_od.Turndesignation; }
        }

        public bool Exists
        {
            // Read-only here; callers cannot create or remove a movement by writing it.
            get { return _internal_movement_vehicle_od.Exists; }
        }

        public ISIAPISite Site
        {
            get { return _apiSite; }
        }

        
        /// <summary>
        /// Setters pass values through unchanged, with no range checks at this layer.
        /// </summary>
        public float Volume_light {
            get { return _internal_movement_vehicle_od.Volume_light;}
            set { _internal_movement_vehicle_od.Volume_light = value;}
        }

        public float Volume_heavy {
            get { return _internal_movement_vehicle_od.Volume_heavy;}
            set { _internal_movement_vehicle_od.Volume_heavy = value;}
        }

        public float Occupancy {
            get { return _internal_movement_vehicle_od.Occupancy;}
            set { _internal_movement_vehicle_od.Occupancy = value;}
        }

        public float Growth_rate {
            get { return _internal_movement_vehicle_od.Growth_rate;}
            set { _internal_movement_vehicle_od.Growth_rate = value;}
        }

        public float Flow_scale {
            get { return _internal_movement_vehicle_od.Flow_scale;}
            set { _internal_movement_vehicle_od.Flow_scale = value;}
        }

        public float Peak_flow_factor {
            get { return _internal_movement_vehicle_od.Peak_flow_factor;}
            set { _internal_movement_vehicle_od.Peak_flow_factor = value;}
        }

        public float Approach_distance {
            get { return _internal_movement_vehicle_od.Approach_distance;}
            set { _internal_movement_vehicle_od.Approach_distance = value;}
        }

        public float Approach_speed {
            get { return _internal_movement_vehicle_od.Approach_speed;}
            set { _internal_movement_vehicle_od.Approach_speed = value;}
        }

        /// <summary>
        /// Each _user flag and its paired value are separate properties of the internal object;
        /// setting one here never touches the other.
        /// </summary>
        public bool Exit_distance_user {
            get { return _internal_movement_vehicle_od.Exit_distance_user;}
            set { _internal_movement_vehicle_od.Exit_distance_user = value;}
        }

        public float Exit_distance {
            get { return _internal_movement_vehicle_od.Exit_distance;}
            set { _internal_movement_vehicle_od.Exit_distance = value;}
        }

        public float Exit_speed {
            get { return _internal_movement_vehicle_od.Exit_speed;}
            set { _internal_movement_vehicle_od.Exit_speed = value;}
        }

        public bool Negotiation_distance_user {
            get { return _internal_movement_vehicle_od.Negotiation_distance_user;}
            set { _internal_movement_vehicle_od.Negotiation_distance_user = value;}
        }

        public float Negotiation_distance {
            get { return _internal_movement_vehicle_od.Negotiation_distance;}
            set { _internal_movement_vehicle_od.Negotiation_distance = value;}
        }

        public bool Negotiation_radius_user {
            get { return _internal_movement_vehicle_od.Negotiation_radius_user;}
            set { _internal_movement_vehicle_od.Negotiation_radius_user = value;}
        }

        /// <summary>
        /// An int option, separate from the float Negotiation_radius that follows; the two are
        /// stored independently.
        /// </summary>
        public int Negotiation_radius_option {
            get { return _internal_movement_vehicle_od.Negotiation_radius_option;}
            set { _internal_movement_vehicle_od.Negotiation_radius_option = value;}
        }

        public float Negotiation_radius
        {
            get { return _internal_movement_vehicle_od.Negotiation_radius; }
            set { _internal_movement_vehicle_od.Negotiation_radius = value; }
        }

        /// <summary>
        /// Same flag-and-value pairing as the distance and radius properties above.
        /// </summary>
        public bool Negotiation_speed_user {
            get { return _internal_movement_vehicle_od.Negotiation_speed_user;}
            set { _internal_movement_vehicle_od.Negotiation_speed_user = value;}
        }

        public float Negotiation_speed {
            get { return _internal_movement_vehicle_od.Negotiation_speed;}
            set { _internal_movement_vehicle_od.Negotiation_speed = value;}
        }

    }
}
