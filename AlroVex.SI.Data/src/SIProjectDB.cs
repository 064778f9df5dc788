/*
 * Wraps a project database as a LINQ to SQL DataContext that exposes one Table<T> per mapped
 * entity, plus CurrentProject, a shortcut to the first Project row. Most constructors go through
 * OnCreated, which stores the instance in the static ProjectDBHelper.Context, rejects databases
 * whose version is above MaxSupportedVersionID, and creates the Repository_model_custom table if
 * it is missing. The constructor that takes a bool skips that path. When demand loading is off, it
 * installs DataLoadOptions that fetch the whole Site hierarchy and its outputs together with their
 * parent rows. CreateEmptyDB is static and writes an embedded database file to disk, which one of
 * the constructors can then open. Because Context is static, the helper sees whichever instance
 * most recently ran OnCreated.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Linq.Expressions;

namespace AlroVex.SI.Data
{
    public class SIProjectDB : DataContext
    {
        #region Properties and fields

        /// <summary>
        /// Highest database version this code accepts. DoChecksAndUpgrades throws when
        /// ProjectDBHelper.Version is above this value, so a database at version 2 is refused while
        /// 0 or 1 is accepted. The field is public, static and not readonly, so any code can change
        /// the limit for all instances.
        /// </summary>
        public static int MaxSupportedVersionID = 1;

        /// <summary>
        /// One static AttributeMappingSource shared by every instance built through the
        /// constructors without a MappingSource parameter. Table and column mapping is read from
        /// attributes on the entity classes.
        /// </summary>
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        #endregion

        #region Constructors

        /// <summary>
        /// This constructor does not call OnCreated, so it neither sets ProjectDBHelper.Context nor
        /// runs the version check and table creation. Passing false installs eager loading options.
        /// Passing true leaves LINQ to SQL's default deferred loading in place.
        /// </summary>
        public SIProjectDB(IDbConnection connection, bool UseDemandLoading) : base(connection, mappingSource)
        {
            // LoadOptions must be assigned before the context runs any query, which is why this
            // happens inside the constructor and not later.
            if (!UseDemandLoading)
                SetupNonDemandLoading();
        }

        /// <summary>
        /// Opens the database, runs the OnCreated checks, then immediately inserts and commits a
        /// new Project with the given name, so constructing this object writes a row.
        /// CurrentProject returns only the first row, so it returns this project only if the
        /// Projects table was empty beforehand.
        /// </summary>
        public SIProjectDB(IDbConnection connection, string projectname)
            : base(connection, mappingSource)
        {
            // Must come before the insert, so that the version check and table creation finish
            // before any change is submitted through this context.
            OnCreated();
            Project project = new Project();
            project.Name = projectname;
            this.Projects.InsertOnSubmit(project);
            // Commits at once. The returned context already holds the persisted project, and
            // nothing is left pending for a later SubmitChanges.
            SubmitChanges();
        }

        /// <summary>
        /// Shared start-up step for every constructor except the bool one.
        /// </summary>
        private void OnCreated()
        {
            // Context is assigned before DoChecksAndUpgrades reads ProjectDBHelper.Version. The
            // assignment replaces any earlier instance held there.
            ProjectDBHelper.Context = this;
            DoChecksAndUpgrades();
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Returns null in two cases: when the Projects table has no rows, and when the query
        /// throws (for example on a failed connection), because the catch swallows every exception
        /// type. A caller therefore cannot tell an empty database from a failed read.
        /// </summary>
        public Project CurrentProject
        {
            get 
            { 
                try
                {
                    // return the first project - each database should only have one project
                    return Projects.FirstOrDefault();
                }
                catch (Exception) 
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Lazily filters the embedded user models each time it is enumerated. A model is kept only
        /// if no model in SIResourceManager.Models has the same Signature as its Modelsignature,
        /// and its model site parameter MPWRHV equals 130. Because &amp;&amp; short-circuits,
        /// GetModel is called only for entries whose signature was not found. The signature lookup
        /// scans the whole resource list for each embedded model, so the cost grows with the
        /// product of the two list sizes.
        /// </summary>
        public IEnumerable<Repository_model_custom> ImportableEmbeddedModels
        {
            get
            {
                return ProjectDBHelper.EmbeddedUserModels
                    .Where(i => AlroVex.SI.Resources.SIResourceManager.Models
                    .FirstOrDefault(j => j.Signature == i.Modelsignature) == null
                    && i.GetModel().ModelSiteParameters.MPWRHV == 130);
            }
        }

        public bool IsModified { get; set; }

        #endregion

        /// <summary>
        /// Builds one DataLoadOptions that makes every listed child collection load in the same
        /// query pass as its parent. Loading a Project therefore brings in its Sites and, through
        /// the chained LoadWith calls, everything below them. Each relationship is named once, from
        /// parent to child. DataLoadOptions rejects chains that loop back to a type already on the
        /// path, so a new entry must not point from a child back up to an ancestor.
        /// </summary>
        private void SetupNonDemandLoading()
        {
            // Loads all tables at start and sets up connections
            // Tests find errors but gives a (possibly total)
            // delay caused by loading too much information
            // just supply the outer most table and this
            // linq call will cascade and identify all 'children'.

            DataLoadOptions options = new DataLoadOptions();

            // Root of the chain. Every Site-level LoadWith below takes effect only when Sites are
            // reached from a Project or queried directly.
            options.LoadWith<Project>(o => o.Sites);

            options.LoadWith<Site>(o => o.Sitemodelparameters);
            options.LoadWith<Site>(o => o.Legs);
            options.LoadWith<Site>(o => o.Movement_vehicle_ods);
            options.LoadWith<Site>(o => o.Movement_peds);
            options.LoadWith<Site>(o => o.Movement_vehicle_ltrs);
            options.LoadWith<Site>(o => o.Sequences);
            options.LoadWith<Site>(o => o.Freeways);
            options.LoadWith<Site>(o => o.Costs);
            options.LoadWith<Site>(o => o.Site_modelsettings);
            options.LoadWith<Site>(o => o.Analysis);
            options.LoadWith<Site>(o => o.Site_meteredroundabouts);
            options.LoadWith<Site>(o => o.Accelerationparameters);
            options.LoadWith<Site>(o => o.Decelerationparameters);
            options.LoadWith<Site>(o => o.Fuelemissionparameters);
            options.LoadWith<Site>(o => o.Graph_seriesproperties);
            options.LoadWith<Site>(o => o.Site_signaliseds);
            options.LoadWith<Site>(o => o.Outputsets);

            // Legs are eager-loaded from Site above; these entries continue one level further
            // down, to lanes and roundabout leg details.
            options.LoadWith<Leg>(o => o.Lanes);
            options.LoadWith<Leg>(o => o.Leg_roundabouts);

            // Third level under Site (Site to Leg to Leg_roundabout). Both variant collections are
            // fetched together with each roundabout leg.
            options.LoadWith<Leg_roundabout>(o => o.Leg_roundabout_fhwas);
            options.LoadWith<Leg_roundabout>(o => o.Leg_roundabout_nchrp572s);

            options.LoadWith<Lane>(o => o.Lane_approaches);

            options.LoadWith<Lane_approach>(o => o.Lane_approach_signaliseds);

            // Movement_vehicle_ltr rows come from Site.Movement_vehicle_ltrs. Their opposing
            // movements and their per-control-type detail collections are loaded with them.
            options.LoadWith<Movement_vehicle_ltr>(o => o.Opposingmovement_vehicles);
            options.LoadWith<Movement_vehicle_ltr>(o => o.Opposingmovement_peds);
            options.LoadWith<Movement_vehicle_ltr>(o => o.Movement_vehicle_ltr_awscs);
            options.LoadWith<Movement_vehicle_ltr>(o => o.Movement_vehicle_ltr_roundabouts);
            options.LoadWith<Movement_vehicle_ltr>(o => o.Movement_vehicle_ltr_signaliseds);
            options.LoadWith<Movement_vehicle_ltr>(o => o.Movement_vehicle_ltr_signcontrolleds);

            options.LoadWith<Freeway>(o => o.Freewaylanes);

            // Sequences, and then Phases through Sequence, form a two-level chain below Site.
            options.LoadWith<Sequence>(o => o.Phases);
            options.LoadWith<Sequence>(o => o.Sequencemovement_vehicles);
            options.LoadWith<Sequence>(o => o.Sequencemovement_peds);
            options.LoadWith<Sequence>(o => o.Sequence_actuatedsignals);

            options.LoadWith<Phase>(o => o.Phasemovement_vehicles);
            options.LoadWith<Phase>(o => o.Phasemovement_peds);

            // The four variant collections hang off Sitemodelparameter, which is loaded from
            // Site.Sitemodelparameters.
            options.LoadWith<Sitemodelparameter>(o => o.Sitemodelparameters_awscs);
            options.LoadWith<Sitemodelparameter>(o => o.Sitemodelparameters_roundabouts);
            options.LoadWith<Sitemodelparameter>(o => o.Sitemodelparameters_signaliseds);
            options.LoadWith<Sitemodelparameter>(o => o.Sitemodelparameters_signcontrolleds);
            
            options.LoadWith<Site_modelsetting>(o => o.Site_modelsettings_roundabouts);
            
            options.LoadWith<Site_modelsettings_roundabout>(o => o.Site_modelsettings_roundabout_fhwas);
            options.LoadWith<Site_modelsettings_roundabout>(o => o.Site_modelsettings_roundabout_nchrp572s);
            
            // Analysi is the entity type behind Site.Analysis. Its design life, flow scale and
            // sensitivity collections are loaded with it.
            options.LoadWith<Analysi>(o => o.Designlifes);
            options.LoadWith<Analysi>(o => o.Flowscales);
            options.LoadWith<Analysi>(o => o.Sensitivities);

            // Outputset is loaded from Site.Outputsets. The entries from here on pull every output
            // table under each output set.
            options.LoadWith<Outputset>(o => o.Output_site_meteredroundabouts);
            options.LoadWith<Outputset>(o => o.Output_movement_vehicle_ods);
            options.LoadWith<Outputset>(o => o.Output_site_persons);
            options.LoadWith<Outputset>(o => o.Output_graph_tuples);
            options.LoadWith<Outputset>(o => o.Output_site_pedestrians);
            options.LoadWith<Outputset>(o => o.Output_legs);
            options.LoadWith<Outputset>(o => o.Output_site_vehicles);
            options.LoadWith<Outputset>(o => o.Output_analysis_design_lifes);
            options.LoadWith<Outputset>(o => o.Output_analysis_flow_scales);
            options.LoadWith<Outputset>(o => o.Output_analysis_sensitivities);
            options.LoadWith<Outputset>(o => o.Outputset_detailedtables);

            // Each Outputset collection that has children of its own is followed directly by the
            // child-level LoadWith. For example, Output_sequences leads to Output_phases, giving
            // Site, Outputset, Output_sequence, Output_phase.
            options.LoadWith<Outputset>(o => o.Output_sequences);
            options.LoadWith<Output_sequence>(o => o.Output_phases);

            options.LoadWith<Outputset>(o => o.Output_movement_peds);
            options.LoadWith<Output_movement_ped>(o => o.Output_movement_ped_gps);

            options.LoadWith<Outputset>(o => o.Output_lanes);
            options.LoadWith<Output_lane>(o => o.Output_lane_ltrs);
            options.LoadWith<Output_lane>(o => o.Output_lane_greenperiods);

            options.LoadWith<Outputset>(o => o.Output_movement_vehicle_ltrs);
            options.LoadWith<Output_movement_vehicle_ltr>(o => o.Output_movement_vehicle_ltr_gps);

            // Assigning LoadOptions fixes these options for the lifetime of the context. They
            // cannot be changed once a query has run.
            this.LoadOptions = options;
        }

        /// <summary>
        /// Runs on every OnCreated, so each opening through those constructors validates the
        /// version and ensures the custom-model table exists.
        /// </summary>
        private void DoChecksAndUpgrades()
        {
            // Always ask for the version firt to ensure the connection is valid - exception thrown if not
            if (ProjectDBHelper.Version > MaxSupportedVersionID)
                throw new Exception(AlroVex.SI.Data.Properties.Resources.EXCEPTION_VERSION_NOT_SUPPORTED); // Incompatible file version!

            // Reached only when the version is accepted, so a newer database is never altered by
            // the table creation.
            CheckCreate_Repository_model_custom_Table();
        }

        /// <summary>
        /// The existence query is expected to return a single integer, and zero means the table is
        /// absent. For example, a result of 0 runs the create command, while any other value leaves
        /// the database unchanged. The check runs before the create, so repeated openings never try
        /// to create the table twice. First() throws if the query returns no rows.
        /// </summary>
        private void CheckCreate_Repository_model_custom_Table()
        {
            if ((int)ExecuteQuery(typeof(int), Properties.Resources.query_repository_model_custom_Exists).Cast<int>().First() == 0)
                ExecuteCommand(Properties.Resources.query_repository_model_custom_CreateTable);
        }

        /// <summary>
        /// Copies the manifest resource AlroVex.SI.Data.SIProjectDB.sdf from the running assembly
        /// to filename. FileMode.Create overwrites any existing file. The method does not open or
        /// check the copy, and no context is created.
        /// </summary>
        public static void CreateEmptyDB(String filename)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            using (Stream resourceStream = assembly.GetManifestResourceStream("AlroVex.SI.Data.SIProjectDB.sdf"))
            {
                using (Stream destinationSteam = new FileStream(filename, FileMode.Create, FileAccess.Write))
                {
                    // 32,768-byte chunk buffer. A 70,000-byte resource is copied as reads of
                    // 32,768, 32,768 and 4,464 bytes, then a read returning 0 ends the loop.
                    Byte[] buffer = new Byte[32768];
                    Int32 bytesRead;
                    // Only bytesRead bytes are written, so the last partial chunk is not padded
                    // with stale buffer contents. The loop also handles reads that return fewer
                    // bytes than requested before the end of the stream.
                    while ((bytesRead = resourceStream.Read(buffer, 0, buffer.Length)) > 0)
                        destinationSteam.Write(buffer, 0, bytesRead);
                }
            }
        }

        /// <summary>
        /// Connection-string form. Uses the shared static mapping source and runs the full
        /// OnCreated start-up.
        /// </summary>
        public SIProjectDB(string connection) : 
                base(connection, mappingSource)
        {
            OnCreated();
        }
        
        /// <summary>
        /// Same as the string form but reuses an existing connection object.
        /// </summary>
        public SIProjectDB(IDbConnection connection) : 
                base(connection, mappingSource)
        {
            OnCreated();
        }
        
        /// <summary>
        /// Here the mappingSource parameter hides the static field, so the caller's mapping, not
        /// the shared attribute mapping, goes to the base constructor.
        /// </summary>
        public SIProjectDB(string connection, MappingSource mappingSource) : 
                base(connection, mappingSource)
        {
            OnCreated();
        }
        
        public SIProjectDB(IDbConnection connection, MappingSource mappingSource) : 
                base(connection, mappingSource)
        {
            OnCreated();
        }
        
        /// <summary>
        /// Each property below returns the context's Table&lt;T&gt; for one entity type. Queries
        /// built from it run against this context's connection and load options, and InsertOnSubmit
        /// or DeleteOnSubmit changes on it are written only by SubmitChanges.
        /// </summary>
        public System.Data.Linq.Table<Accelerationparameter> Accelerationparameters
        {
            get
            {
                return this.GetTable<Accelerationparameter>();
            }
        }
        
        /// <summary>
        /// The entity type is named Analysi while the property is Analysis. The Site-level and
        /// Analysi-level LoadWith entries use these same names.
        /// </summary>
        public System.Data.Linq.Table<Analysi> Analysis
        {
            get
            {
                return this.GetTable<Analysi>();
            }
        }
        
        public System.Data.Linq.Table<Cost> Costs
        {
            get
            {
                return this.GetTable<Cost>();
            }
        }
        
        public System.Data.Linq.Table<Decelerationparameter> Decelerationparameters
        {
            get
            {
                return this.GetTable<Decelerationparameter>();
            }
        }
        
        public System.Data.Linq.Table<Designlife> Designlifes
        {
            get
            {
                return this.GetTable<Designlife>();
            }
        }
        
        public System.Data.Linq.Table<Flowscale> Flowscales
        {
            get
            {
                return this.GetTable<Flowscale>();
            }
        }
        
        public System.Data.Linq.Table<Freeway> Freeways
        {
            get
            {
                return this.GetTable<Freeway>();
            }
        }
        
        public System.Data.Linq.Table<Freewaylane> Freewaylanes
        {
            get
            {
                return this.GetTable<Freewaylane>();
            }
        }
        
        public System.Data.Linq.Table<Fuelemissionparameter> Fuelemissionparameters
        {
            get
            {
                return this.GetTable<Fuelemissionparameter>();
            }
        }
        
        public System.Data.Linq.Table<Graph_seriesproperty> Graph_seriesproperties
        {
            get
            {
                return this.GetTable<Graph_seriesproperty>();
            }
        }
        
        public System.Data.Linq.Table<Lane> Lanes
        {
            get
            {
                return this.GetTable<Lane>();
            }
        }
        
        public System.Data.Linq.Table<Lane_approach> Lane_approaches
        {
            get
            {
                return this.GetTable<Lane_approach>();
            }
        }
        
        public System.Data.Linq.Table<Lane_approach_signalised> Lane_approach_signaliseds
        {
            get
            {
                return this.GetTable<Lane_approach_signalised>();
            }
        }
        
        public System.Data.Linq.Table<Leg> Legs
        {
            get
            {
                return this.GetTable<Leg>();
            }
        }
        
        public System.Data.Linq.Table<Leg_roundabout> Leg_roundabouts
        {
            get
            {
                return this.GetTable<Leg_roundabout>();
            }
        }
        
        public System.Data.Linq.Table<Leg_roundabout_fhwa> Leg_roundabout_fhwas
        {
            get
            {
                return this.GetTable<Leg_roundabout_fhwa>();
            }
        }
        
        public System.Data.Linq.Table<Leg_roundabout_nchrp572> Leg_roundabout_nchrp572s
        {
            get
            {
                return this.GetTable<Leg_roundabout_nchrp572>();
            }
        }
        
        public System.Data.Linq.Table<Movement_ped> Movement_peds
        {
            get
            {
                return this.GetTable<Movement_ped>();
            }
        }
        
        public System.Data.Linq.Table<Movement_vehicle_ltr> Movement_vehicle_ltrs
        {
            get
            {
                return this.GetTable<Movement_vehicle_ltr>();
            }
        }
        
        public System.Data.Linq.Table<Movement_vehicle_ltr_awsc> Movement_vehicle_ltr_awscs
        {
            get
            {
                return this.GetTable<Movement_vehicle_ltr_awsc>();
            }
        }
        
        public System.Data.Linq.Table<Movement_vehicle_ltr_roundabout> Movement_vehicle_ltr_roundabouts
        {
            get
            {
                return this.GetTable<Movement_vehicle_ltr_roundabout>();
            }
        }
        
        public System.Data.Linq.Table<Movement_vehicle_ltr_signalised> Movement_vehicle_ltr_signaliseds
        {
            get
            {
                return this.GetTable<Movement_vehicle_ltr_signalised>();
            }
        }
        
        public System.Data.Linq.Table<Movement_vehicle_ltr_signcontrolled> Movement_vehicle_ltr_signcontrolleds
        {
            get
            {
                return this.GetTable<Movement_vehicle_ltr_signcontrolled>();
            }
        }
        
        public System.Data.Linq.Table<Movement_vehicle_od> Movement_vehicle_ods
        {
            get
            {
                return this.GetTable<Movement_vehicle_od>();
            }
        }
        
        public System.Data.Linq.Table<Opposingmovement_ped> Opposingmovement_peds
        {
            get
            {
                return this.GetTable<Opposingmovement_ped>();
            }
        }
        
        public System.Data.Linq.Table<Opposingmovement_vehicle> Opposingmovement_vehicles
        {
            get
            {
                return this.GetTable<Opposingmovement_vehicle>();
            }
        }
        
        public System.Data.Linq.Table<Output_analysis_design_life> Output_analysis_design_lifes
        {
            get
            {
                return this.GetTable<Output_analysis_design_life>();
            }
        }
        
        public System.Data.Linq.Table<Output_analysis_flow_scale> Output_analysis_flow_scales
        {
            get
            {
                return this.GetTable<Output_analysis_flow_scale>();
            }
        }
        
        public System.Data.Linq.Table<Output_analysis_sensitivity> Output_analysis_sensitivities
        {
            get
            {
                return this.GetTable<Output_analysis_sensitivity>();
            }
        }
        
        public System.Data.Linq.Table<Output_graph_tuple> Output_graph_tuples
        {
            get
            {
                return this.GetTable<Output_graph_tuple>();
            }
        }
        
        public System.Data.Linq.Table<Output_lane> Output_lanes
        {
            get
            {
                return this.GetTable<Output_lane>();
            }
        }
        
        public System.Data.Linq.Table<Output_lane_greenperiod> Output_lane_greenperiods
        {
            get
            {
                return this.GetTable<Output_lane_greenperiod>();
            }
        }
        
        public System.Data.Linq.Table<Output_lane_ltr> Output_lane_ltrs
        {
            get
            {
                return this.GetTable<Output_lane_ltr>();
            }
        }
        
        public System.Data.Linq.Table<Output_leg> Output_legs
        {
            get
            {
                return this.GetTable<Output_leg>();
            }
        }
        
        public System.Data.Linq.Table<Output_movement_ped> Output_movement_peds
        {
            get
            {
                return this.GetTable<Output_movement_ped>();
            }
        }
        
        public System.Data.Linq.Table<Output_movement_ped_gp> Output_movement_ped_gps
        {
            get
            {
                return this.GetTable<Output_movement_ped_gp>();
            }
        }
        
        public System.Data.Linq.Table<Output_movement_vehicle_ltr> Output_movement_vehicle_ltrs
        {
            get
            {
                return this.GetTable<Output_movement_vehicle_ltr>();
            }
        }
        
        public System.Data.Linq.Table<Output_movement_vehicle_ltr_gp> Output_movement_vehicle_ltr_gps
        {
            get
            {
                return this.GetTable<Output_movement_vehicle_ltr_gp>();
            }
        }
        
        public System.Data.Linq.Table<Output_movement_vehicle_od> Output_movement_vehicle_ods
        {
            get
            {
                return this.GetTable<Output_movement_vehicle_od>();
            }
        }
        
        public System.Data.Linq.Table<Output_phase> Output_phases
        {
            get
            {
                return this.GetTable<Output_phase>();
            }
        }
        
        public System.Data.Linq.Table<Output_sequence> Output_sequences
        {
            get
            {
                return this.GetTable<Output_sequence>();
            }
        }
        
        public System.Data.Linq.Table<Output_site_meteredroundabout> Output_site_meteredroundabouts
        {
            get
            {
                return this.GetTable<Output_site_meteredroundabout>();
            }
        }
        
        public System.Data.Linq.Table<Output_site_pedestrian> Output_site_pedestrians
        {
            get
            {
                return this.GetTable<Output_site_pedestrian>();
            }
        }
        
        public System.Data.Linq.Table<Output_site_person> Output_site_persons
        {
            get
            {
                return this.GetTable<Output_site_person>();
            }
        }
        
        public System.Data.Linq.Table<Output_site_vehicle> Output_site_vehicles
        {
            get
            {
                return this.GetTable<Output_site_vehicle>();
            }
        }
        
        public System.Data.Linq.Table<Outputset> Outputsets
        {
            get
            {
                return this.GetTable<Outputset>();
            }
        }
        
        public System.Data.Linq.Table<Outputset_detailedtable> Outputset_detailedtables
        {
            get
            {
                return this.GetTable<Outputset_detailedtable>();
            }
        }
        
        public System.Data.Linq.Table<Phase> Phases
        {
            get
            {
                return this.GetTable<Phase>();
            }
        }
        
        public System.Data.Linq.Table<Phasemovement_ped> Phasemovement_peds
        {
            get
            {
                return this.GetTable<Phasemovement_ped>();
            }
        }
        
        public System.Data.Linq.Table<Phasemovement_vehicle> Phasemovement_vehicles
        {
            get
            {
                return this.GetTable<Phasemovement_vehicle>();
            }
        }
        
        /// <summary>
        /// CurrentProject reads the first row of this table, and the projectname constructor
        /// inserts into it.
        /// </summary>
        public System.Data.Linq.Table<Project> Projects
        {
            get
            {
                return this.GetTable<Project>();
            }
        }
        
        /// <summary>
        /// Backed by the table that CheckCreate_Repository_model_custom_Table creates on opening,
        /// so it is present on any context that went through OnCreated.
        /// </summary>
        public System.Data.Linq.Table<Repository_model_custom> Repository_model_customs
        {
            get
            {
                return this.GetTable<Repository_model_custom>();
            }
        }
        
        public System.Data.Linq.Table<Sensitivity> Sensitivities
        {
            get
            {
                return this.GetTable<Sensitivity>();
            }
        }
        
        public System.Data.Linq.Table<Sequence> Sequences
        {
            get
            {
                return this.GetTable<Sequence>();
            }
        }
        
        public System.Data.Linq.Table<Sequence_actuatedsignal> Sequence_actuatedsignals
        {
            get
            {
                return this.GetTable<Sequence_actuatedsignal>();
            }
        }
        
        public System.Data.Linq.Table<Sequencemovement_ped> Sequencemovement_peds
        {
            get
            {
                return this.GetTable<Sequencemovement_ped>();
            }
        }
        
        public System.Data.Linq.Table<Sequencemovement_vehicle> Sequencemovement_vehicles
        {
            get
            {
                return this.GetTable<Sequencemovement_vehicle>();
            }
        }
        
        /// <summary>
        /// Querying Sites directly still applies the Site-level load options when eager loading is
        /// on, so each Site returned arrives with its child collections already filled.
        /// </summary>
        public System.Data.Linq.Table<Site> Sites
        {
            get
            {
                return this.GetTable<Site>();
            }
        }
        
        public System.Data.Linq.Table<Site_meteredroundabout> Site_meteredroundabouts
        {
            get
            {
                return this.GetTable<Site_meteredroundabout>();
            }
        }
        
        public System.Data.Linq.Table<Site_modelsetting> Site_modelsettings
        {
            get
            {
                return this.GetTable<Site_modelsetting>();
            }
        }
        
        public System.Data.Linq.Table<Site_modelsettings_roundabout> Site_modelsettings_roundabouts
        {
            get
            {
                return this.GetTable<Site_modelsettings_roundabout>();
            }
        }
        
        public System.Data.Linq.Table<Site_modelsettings_roundabout_fhwa> Site_modelsettings_roundabout_fhwas
        {
            get
            {
                return this.GetTable<Site_modelsettings_roundabout_fhwa>();
            }
        }
        
        public System.Data.Linq.Table<Site_modelsettings_roundabout_nchrp572> Site_modelsettings_roundabout_nchrp572s
        {
            get
            {
                return this.GetTable<Site_modelsettings_roundabout_nchrp572>();
            }
        }
        
        public System.Data.Linq.Table<Site_signalised> Site_signaliseds
        {
            get
            {
                return this.GetTable<Site_signalised>();
            }
        }
        
        public System.Data.Linq.Table<Sitemodelparameter> Sitemodelparameters
        {
            get
            {
                return this.GetTable<Sitemodelparameter>();
            }
        }
        
        public System.Data.Linq.Table<Sitemodelparameters_awsc> Sitemodelparameters_awscs
        {
            get
            {
                return this.GetTable<Sitemodelparameters_awsc>();
            }
        }
        
        public System.Data.Linq.Table<Sitemodelparameters_roundabout> Sitemodelparameters_roundabouts
        {
            get
            {
                return this.GetTable<Sitemodelparameters_roundabout>();
            }
        }
        
        public System.Data.Linq.Table<Sitemodelparameters_signalised> Sitemodelparameters_signaliseds
        {
            get
            {
                return this.GetTable<Sitemodelparameters_signalised>();
            }
        }
        
        public System.Data.Linq.Table<Sitemodelparameters_signcontrolled> Sitemodelparameters_signcontrolleds
        {
            get
            {
                return this.GetTable<Sitemodelparameters_signcontrolled>();
            }
        }
        
        /// <summary>
        /// The version compared in DoChecksAndUpgrades comes from ProjectDBHelper.Version, not from
        /// this property. Querying this table does not itself enforce MaxSupportedVersionID.
        /// </summary>
        public System.Data.Linq.Table<Version> Versions
        {
            get
            {
                return this.GetTable<Version>();
            }
        }
    }
}
