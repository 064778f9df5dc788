/*
 * Converts a compressed project file in the older format into a new project database. The input is
 * BZip2-decompressed and binary-deserialized into a list of SiteContainer objects, and each one
 * becomes a Site entity that is saved at once. StartConversion runs DoConversion on a worker
 * thread, and progress, error and completion are reported back on the WPF application's
 * dispatcher. For each site, ConvertSiteContainer picks a resource model. ConvertOldInputDataset
 * then walks the old DataSet tables in a fixed order: site globals, sensitivity, model parameters,
 * approaches, lanes, streams, movements, opposing movements, sequences and freeway lanes. The
 * order matters because later steps look up legs and movements built by earlier ones, and the
 * growth rate read from site globals is held in a field between steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using ICSharpCode.SharpZipLib.BZip2;
using AlroVex.SI.Data;
using AlroVex.SI.Convert.SI3X.Datasets;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Convert.SI3X
{
    using Resources = AlroVex.SI.Convert.SI3X.Properties.Resources;

    /// <summary>
    /// Holds one conversion job: the caller sets filename, convertedfilename and
    /// currentmodelsignature, subscribes to the events, then calls StartConversion. The fields are
    /// read on the worker thread, so they must be set before that call. Two overlapping
    /// StartConversion calls on one instance would share _dbProject and _importedGrowthRate.
    /// </summary>
    public class SI3XProjectConverter
    {
        /// <summary>
        /// Path of the BZip2-compressed, binary-serialized project to read; its name without
        /// extension is also passed to SIProjectDB as the project name.
        /// </summary>
        public string filename;
        /// <summary>
        /// Path where a new empty project database is created and filled; each site is committed to
        /// it as soon as it is converted.
        /// </summary>
        public string convertedfilename;
        /// <summary>
        /// Compared with the RTANSW model signature in ConvertSiteContainer; when they match, sites
        /// that resolved to the standard left model are given the RTANSW model instead.
        /// </summary>
        public string currentmodelsignature;
        /// <summary>
        /// Open project database for the duration of DoConversion; the using statement there
        /// assigns it and disposes it when that block ends.
        /// </summary>
        private SIProjectDB _dbProject;
        /// <summary>
        /// Design-life growth rate read from the current site's siteglobal row and copied onto
        /// every vehicle and pedestrian movement of that site. It is overwritten for each site, so
        /// the site-global step must run before the stream steps.
        /// </summary>
        private float _importedGrowthRate;

        /// <summary>
        /// Raised once per DoConversion run from its finally block, so on failure it follows
        /// ConversionError.
        /// </summary>
        public event ConversionCompleteHandler ConversionComplete;
        public event AsyncCompletedEventHandler ConversionError;
        /// <summary>
        /// Raised before each site is converted, carrying the percentage done, the one-based site
        /// number, the site count and the site name.
        /// </summary>
        public event ConversionProgressHandler ConversionProgress;
        public delegate void ConversionProgressHandler(object sender, ConversionProgressEventArgs e);
        public delegate void ConversionCompleteHandler(object sender, EventArgs e);

        /// <summary>
        /// Returns immediately; the conversion runs on a new thread and reports back only through
        /// the three events. An exception while creating or starting the thread is caught and
        /// discarded here, and in that case no event is raised.
        /// </summary>
        public void StartConversion()
        {
            try
            {
                ThreadStart ts = delegate { DoConversion(); };
                // Highest thread priority is requested. The thread is not marked as background, so
                // the process stays alive until DoConversion returns.
                var thread = new Thread(ts) { Priority = ThreadPriority.Highest };
                thread.Start();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The three On methods marshal the handler call to the WPF application dispatcher with
        /// Invoke. Handlers therefore run on the UI thread, and the worker waits until they return.
        /// Application.Current must be set for these calls to work.
        /// </summary>
        protected virtual void OnConversionComplete(EventArgs e)
        {
            if (ConversionComplete != null)
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => ConversionComplete(this, e)));
        }
        /// <summary>
        /// Errors are delivered as AsyncCompletedEventArgs with the caught exception in Error,
        /// Cancelled false and no user state.
        /// </summary>
        protected virtual void OnConversionError(AsyncCompletedEventArgs e)
        {
            if (ConversionError != null)
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => ConversionError(this, e)));
        }
        /// <summary>
        /// Called synchronously once per site, so a slow progress handler delays the conversion of
        /// the next site.
        /// </summary>
        protected virtual void OnConversionProgress(ConversionProgressEventArgs e)
        {
            if (ConversionProgress != null)
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => ConversionProgress(this, e)));
        }

        /// <summary>
        /// Runs on the worker thread: it creates the output database, decompresses and deserializes
        /// the input, then converts and commits each site in turn. An exception from any step,
        /// including a single site, stops the remaining sites and is reported through
        /// ConversionError. Sites committed before the failure stay in the database, and
        /// ConversionComplete is raised in every case.
        /// </summary>
        private void DoConversion()
        {
            try
            {

                // The empty database must exist before the SIProjectDB connection opens it; the
                // connection string points at the same convertedfilename.
                SIProjectDB.CreateEmptyDB(convertedfilename);
                using (_dbProject = new SIProjectDB(new SqlCeConnection(string.Format("Data Source={0}", convertedfilename)), Path.GetFileNameWithoutExtension(filename)))
                {
                    using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                    {
                        using (BZip2InputStream istr = new BZip2InputStream(fs))
                        {
                            // siteList is placed in the StreamingContext as its additional state
                            // object, and the loop below reads only this list. The sites therefore
                            // come from whatever deserialization adds to it; if nothing is added,
                            // no site is converted and only ConversionComplete is raised.
                            List<SiteContainer> siteList = new List<SiteContainer>();
                            MIMEVIAProjectClass temp = new MIMEVIAProjectClass();
                            // BinaryFormatter consults the Binder to resolve each serialized type
                            // name before it creates the objects.
                            BinaryFormatter binaryFormatter =
                                new BinaryFormatter(null, new StreamingContext(StreamingContextStates.All, siteList))
                                {
                                    Binder = new MIMEVIAProjectDeserializationBinder()
                                };
                            // Deserialize reads through the BZip2 stream, which decompresses the
                            // file as it goes. The result is cast to MIMEVIAProjectClass, and a
                            // different root type throws InvalidCastException, which ends the run
                            // through the catch below.
                            temp = (MIMEVIAProjectClass)binaryFormatter.Deserialize(istr);
                            // k counts converted sites and drives both the progress figures and
                            // each site's Projectposition.
                            int k = 0;
                            foreach (SiteContainer container in siteList)
                            {
                                // The percentage is taken before the site is converted, so it
                                // never reaches 100: with 4 sites the reports are 0, 25, 50 and 75
                                // percent for sites 1 to 4.
                                OnConversionProgress(new ConversionProgressEventArgs(((double)k / (double)siteList.Count * 100), k + 1, siteList.Count, container.SiteName));
                                Site dbSite = new Site();
                                dbSite.Name = container.SiteName;
                                // The new Site is added to the project's Sites before
                                // ConvertSiteContainer fills it.
                                _dbProject.CurrentProject.Sites.Add(dbSite);
                                ConvertSiteContainer(container, dbSite);
                                // Positions are zero-based in list order: the first site gets 0
                                // and the second 1, and k++ advances the counter for the next
                                // progress report.
                                dbSite.Projectposition = k++;
                                // Changes are submitted after each site, so a failure in a later
                                // site leaves the earlier sites already written.
                                _dbProject.SubmitChanges();
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Only the exception is passed on; the event arguments do not identify which site
                // failed.
                OnConversionError(new AsyncCompletedEventArgs(ex, false, null));
            }
            finally
            {
                // Runs after success and after failure alike, so a handler cannot use
                // ConversionComplete alone to tell whether the conversion succeeded.
                OnConversionComplete(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Converts one deserialized site into siteConverted. It chooses the resource model that
        /// supplies defaults and fills the site from the old input DataSet. For roundabouts it then
        /// adds pedestrian movements and priority data, and for every site it adds graph series
        /// settings. The model is chosen by signature first, then by the old base-model number, and
        /// may then be swapped for RTANSW.
        /// </summary>
        internal void ConvertSiteContainer(SiteContainer sitecontainer, Site siteConverted)
        {
            // The container's model DataSet is merged into a typed ModelData so its rows can be
            // read through typed accessors. Tables or columns the typed schema lacks are dropped
            // by MissingSchemaAction.Ignore.
            ModelData dsModel = new ModelData();
            dsModel.Merge(sitecontainer.dsModel, true, MissingSchemaAction.Ignore);

            // Looks for a loaded model whose Signature equals the modelsignature of the first
            // tblModel row, so that row must exist. When no model matches, the base-model switch
            // below decides.
            SI.Resources.Model modelMatched =
                (from i in SIResourceManager.Models
                    where 
                    i.Signature == dsModel.tblModel.FirstOrDefault().modelsignature
                    select i).FirstOrDefault();


            if (modelMatched == null)
            {
                // basemodel codes 1 to 5 select the standard left, standard right, New Zealand,
                // HCM metric and HCM US-units models. Any other code throws, which ends the whole
                // conversion through DoConversion's catch.
                switch (dsModel.tblModel.FirstOrDefault().basemodel) //Find the base model
                {
                    case 1:
                        modelMatched = SIResourceManager.StandardLeftModel;
                        break;
                    case 2:
                        modelMatched = SIResourceManager.StandardRightModel;
                        break;
                    case 3:
                        modelMatched = SIResourceManager.NewZealandModel;
                        break;
                    case 4:
                        modelMatched = SIResourceManager.USHCMMetricModel;
                        break;
                    case 5:
                        modelMatched = SIResourceManager.USHCMUSUnitsModel;
                        break;
                    default:
                        throw new Exception("Cannot match base model");
                }
            }

            // When old sites that use the standard left model need to be converted:
            // 1) We are trying the standard left model first, as this is the default standard model used for these sites
            // 2) However, this option needs to be overridden if the old project is saved as RTANSW.
            //    currentmodelsignature variable stores the current model name that the sites is saved with.
            //    If the site is saved with the RTANSW model, the converted site will be assigned the RTANSW model.
            
            if (modelMatched.Signature == SIResourceManager.StandardLeftModel.Signature && currentmodelsignature == SIResourceManager.RTANSWModel.Signature)
            {
                    // Only the standard-left case is overridden, so a site matched to any other
                    // model keeps it even when currentmodelsignature is RTANSW.
                    modelMatched = SIResourceManager.RTANSWModel;
            }

            // Convert
            ConvertOldInputDataset(siteConverted, sitecontainer.dsSite, dsModel, modelMatched);
            // Roundabout is control type 1 from GetSiteControlType. These pedestrian movements are
            // added after ConvertOldInputDataset has already built opposing movements and sequence
            // data, so they take part in neither. Each leg gets two, differing only in the 0 or 1
            // passed after the orientation.
            if (siteConverted.Sitecontroltype == 1) //Roundabout
            {
                foreach (
                    Leg l in siteConverted.Legs)
                {
                    siteConverted.Movement_peds.Add(new Movement_ped(modelMatched.ModelMovementPed, l.Orientation, 0, false,siteConverted.Sitecontroltype));
                    siteConverted.Movement_peds.Add(new Movement_ped(modelMatched.ModelMovementPed, l.Orientation, 1, false,siteConverted.Sitecontroltype));
                }
                // Priority data is added only for roundabouts, after their legs and movements
                // exist.
                siteConverted.AddNewSitePriorityData();
            }

            //Add the graph series information to the table
            siteConverted.AddNewGraphSeriesProperties();
        }


        /// <summary>
        /// Maps the old intersectioncontrol code to the control type used throughout this class: 0
        /// signalised, 1 roundabout, 2 sign controlled, 3 AWSC. For example, old codes 5 and 6 both
        /// become 0 and old code 3 becomes 2. An unknown code throws and aborts the whole
        /// conversion.
        /// </summary>
        private int GetSiteControlType(int sitetype)
        {

            int value = sitetype;

            switch (value)
            {
                case 0:
                case 5:
                case 6:
                    return 0; //Signalised
                case 1:
                    return 1; //Roundabout
                case 2:
                case 3:
                    return 2; //Sign controlled
                case 4:
                    return 3; //	AWSC
                default:
                    throw new Exception();
            }
            
        }

        /// <summary>
        /// Fills dbSite from the old input tables and returns the same site. The order matters:
        /// site globals set Sitecontroltype and the growth rate, legs must exist before lanes are
        /// attached by approach id, and vehicle movements must exist before the opposing-movement
        /// and sequence steps join against them.
        /// </summary>
        private Site ConvertOldInputDataset(Site dbSite, DataSet dsOldInput, ModelData dsModel, SI.Resources.Model modelMatched)
        {
            // Load Siteglobal Table
            ConvertOldSiteglobalTable(dbSite, dsOldInput.Tables[Resources.OldDSTable_SiteGlobal], dsModel.tblModel[0], modelMatched);

            // Load Sensitivity Table
            ConvertSensitivityParameters(dsOldInput.Tables[Resources.OldDSTable_Sensitivity], dbSite.AnalysisData, 
                (int)dsOldInput.Tables[Resources.OldDSTable_SiteGlobal].Rows[0].Field<long>("parameterscaleoption"));
            // Model parameters pick the intersection-type default row by Sitecontroltype, which
            // the site-global step has just set.
            PopulateSiteModelParametersTable(dbSite, dsModel.tblModel[0],modelMatched.ModelSiteParameters);
            ConvertFuelEmissionParameters(dbSite, dsModel.tblModel[0]);

            ConvertAccelDecelParameters(dbSite, dsModel.tblModel[0]);
            // Load Approach Table
            CovertOldApproachTables(dsOldInput.Tables[Resources.OldDSTable_Approach], dbSite, modelMatched.Model_legs.First());

            // Load Lane Tables
            ConvertOldLaneTables(dsOldInput.Tables[Resources.OldDSTable_Lane], dbSite);

            // Load Stream Tables
            ConvertOldVehicleStreams(dsOldInput.Tables[Resources.OldDSTable_Stream], dbSite,
                modelMatched.ModelMovementVehicleOD);
            // Pedestrian streams need the approach, stream and movement tables together, because
            // crossing distances are on the approach rows and the pedestrian flag is on the
            // movement rows.
            ConvertOldPedStreams(dsOldInput.Tables[Resources.OldDSTable_Approach],
                dsOldInput.Tables[Resources.OldDSTable_Stream], dsOldInput.Tables[Resources.OldDSTable_Movement], dbSite, modelMatched.ModelMovementPed);

            // Vehicle turning movements come from the movement table joined to streams. This step
            // also adds default movements so each leg has designations 0 to 2, and the sequence
            // step later fills those with model defaults.
            ConvertOldMovements(dsOldInput.Tables[Resources.OldDSTable_Movement],
                dsOldInput.Tables[Resources.OldDSTable_Stream], dbSite, modelMatched.ModelMovementVehicleLTR);

            // Load Opposing Movement
            ConvertOldOpposingMovements(dsOldInput, dbSite);

            // Load Sequence Tables
            ConvertOldSequenceRelatedData(dsOldInput, dbSite, modelMatched);

            // Load Freeway Lane Table
            ConvertOldFreewayData(dsOldInput, dbSite);

            return dbSite;
        }

        /// <summary>
        /// Copies the single siteglobal row into site fields and child rows and creates the
        /// signalised child row when needed. Units, driving side and rule flags come from the
        /// matched model rather than the old file. Only Rows[0] is read, so the table must have at
        /// least one row.
        /// </summary>
        private Site ConvertOldSiteglobalTable(Site siteNew, DataTable dtOldSiteGlobal, ModelData.tblModelRow rowModel, SI.Resources.Model modelMatched )
        {

            DataRow rowOldSiteglobal = dtOldSiteGlobal.Rows[0];

            // Copy Site Info
            siteNew.Title = $"{rowOldSiteglobal.Field<string>("title")}{Environment.NewLine}{rowOldSiteglobal.Field<string>("subtitle")}";
            siteNew.Description = rowOldSiteglobal.Field<string>("description");

            // Sitetype keeps the raw old code while Sitecontroltype stores the grouped code; for
            // an old code 5, Sitetype is 5 and Sitecontroltype is 0.
            siteNew.Sitetype = (int)rowOldSiteglobal.Field<long>("intersectioncontrol");
            siteNew.Sitecontroltype = GetSiteControlType((int)rowOldSiteglobal.Field<long>("intersectioncontrol"));
            siteNew.Intersectionid = rowOldSiteglobal.Field<string>("intersectionid");
            siteNew.Unittimeforvolumes = (int)rowOldSiteglobal.Field<long>("unittimeforvolumes");
            siteNew.Peakflowperiod = (int)rowOldSiteglobal.Field<long>("peakflowperiod");
            // Units, drive side, HCM and NZ rule flags come from the matched model, so a site
            // converted with a different model gets that model's values whatever the old site
            // held.
            siteNew.Units = modelMatched.ModelSite.Units;
            siteNew.Driveonleft = modelMatched.ModelSite.Driveonleft;
            siteNew.Hcm = modelMatched.ModelSite.Hcm;
            siteNew.Nzrule = modelMatched.ModelSite.Nzrule;
            siteNew.Modelsignature = modelMatched.Signature;
            siteNew.Isusermodel = modelMatched.Usermodel;

            // Model settings are built from the matched model for this control type;
            // Sitecontroltype must already be set, which is why this follows the
            // GetSiteControlType call.
            siteNew.Site_modelsettings.Add(new Site_modelsetting(modelMatched.ModelSettings, siteNew.Sitecontroltype));

            siteNew.Analysis.Add(new Analysi(modelMatched.ModelAnalysis));
            // Design-life years is a float in the old row and is truncated toward zero by the int
            // cast, so 7.9 years becomes 7.
            siteNew.AnalysisData.DesignLife.Growth_model =
                (int)rowOldSiteglobal.Field<long>("designlifegrowthmodel");
            siteNew.AnalysisData.DesignLife.Years =
                (int)rowOldSiteglobal.Field<float>("designlifeyears");

            //The growthrate is retrieved from the old project file and is saved in an intermediary variable
            //The variable is saved into the table for all the movements when the speicific movements are added
            //This is because the growth raet is no longer saved on the analysis table, but on the other tables

            _importedGrowthRate =
                (float)rowOldSiteglobal.Field<float>("designlifegrowthrate");
            // Analysis_method is set here, before ConvertSensitivityParameters reads it to switch
            // method 1 to 3 for flow-scale analysis.
            siteNew.AnalysisData.Analysis_method =
                (int)dtOldSiteGlobal.Rows[0].Field<long>("analysismethod");
            // Each site gets one Cost row, copied field by field; the fields are read with
            // Field<float>, so the old columns must be stored as Single.
            Cost cost = new Cost();
            cost.Averageincome = rowOldSiteglobal.Field<float>("averageincome");
            cost.Costunit = rowOldSiteglobal.Field<string>("costunit");
            cost.Fuelpumpprice = rowOldSiteglobal.Field<float>("fuelpumpprice");
            cost.Masshv = rowOldSiteglobal.Field<float>("masshv");
            cost.Masslv = rowOldSiteglobal.Field<float>("masslv");
            cost.Resourcecostfactor = rowOldSiteglobal.Field<float>("resourcecostfactor");
            cost.Runcostfuelratio = rowOldSiteglobal.Field<float>("runcostfuelratio");
            cost.Timevaluefactor = rowOldSiteglobal.Field<float>("timevaluefactor");
            siteNew.Costs.Add(cost);
            
            // Only signalised sites get an extra child row, holding the old signalcontrol code;
            // the other three control types need nothing here.
            switch (siteNew.Sitecontroltype)
            {
                case 0:
                    Site_signalised tempsig = new Site_signalised();
                    tempsig.Controltype = (int)dtOldSiteGlobal.Rows[0].Field<long>("signalcontrol");
                    siteNew.Site_signaliseds.Add(tempsig);
                    break;
                case 1: break;
                case 2: break;
                case 3: break;
                default: throw new Exception();
            }

            return siteNew;
        }

        /// <summary>
        /// Sets which sensitivity parameter is analysed and copies the old ranges onto matching
        /// Sensitivity rows. Option 9 is the flow-scale case: it moves analysis method 1 to 3,
        /// takes the flow-scale bounds from the eighth old row (index 7) and flags the first sorted
        /// sensitivity. Any other option flags only the sensitivity whose Parameter equals it and
        /// clears all others.
        /// </summary>
        private void ConvertSensitivityParameters(DataTable dtOldSensitivity, Analysi analysis, int analysedparam)
        {
            if (analysedparam == 9)
            {
                if (analysis.Analysis_method == 1)
                {
                    analysis.Analysis_method = 3;
                }
                // Index 7 is fixed, so in this case the old table must have at least eight rows.
                DataRow rowOldSensitivity = dtOldSensitivity.Rows[7];
                // The float-to-int-to-float casts drop the fraction toward zero: 95.6 becomes 95
                // and -2.5 becomes -2.
                analysis.Flowscale.Lower = (float)(int)(float)rowOldSensitivity["lower"];
                analysis.Flowscale.Upper = (float)(int)(float)rowOldSensitivity["upper"];
                analysis.SortedSensitivities.First().Analyse = true;
            }
            else
            {
                // An option that matches no Parameter leaves every sensitivity unflagged.
                foreach (Sensitivity sensi in analysis.Sensitivities)
                {
                   sensi.Analyse = sensi.Parameter == analysedparam;
                }
            }
            
            // Runs for every option, including 9, so the ranges from all old rows are copied. Rows
            // whose paramno matches no Sensitivity are skipped, and for a repeated paramno the
            // later row wins. The boxed values are unboxed directly, so paramno must be stored as
            // long and the bounds as float.
            foreach(DataRow rowOldSensitivity in dtOldSensitivity.Rows)
            {
                //Get the analysed parameter
                Sensitivity sensi = analysis.Sensitivities.FirstOrDefault(i => i.Parameter == (long)rowOldSensitivity["paramno"]);
                if (sensi != null)
                {
                    sensi.Lower = (float) (int) (float) rowOldSensitivity["lower"];
                    sensi.Upper = (float) (int) (float) rowOldSensitivity["upper"];
                    sensi.Inc = (float) (int) (float) rowOldSensitivity["inc"];
                }
            }
        }

        /// <summary>
        /// Builds one Sitemodelparameter row from the model dataset's default tables plus a few
        /// values from the matched model, then adds the control-type child. The general tables are
        /// read at row 0. The intersection-type table is indexed by Sitecontroltype, so row n must
        /// hold the defaults for control type n.
        /// </summary>
        private void PopulateSiteModelParametersTable(Site site, ModelData.tblModelRow rowModel, Model_sitemodelparameter ModelSiteModelParameters)
        {

            ModelData.tblDefaultsOtherRow rowDefaultsType1Col = rowModel.GettblDefaultsOtherRows()[0];
            ModelData.tblDefaultsSatFlowRow rowDefaultSatFlow = rowModel.GettblDefaultsSatFlowRows()[0];
            ModelData.tblDefaultsNonIntTypeSpecificRow rowDefaultsTypeSpecific =
                rowModel.GettblDefaultsNonIntTypeSpecificRows()[0];

            // Get the proper Intersection Control Type
            ModelData.tblDefaultsIntersectionTypeSpecificRow rowDefaultsIntersectionTypeSpecific =
                rowModel.GettblDefaultsIntersectionTypeSpecificRows()[site.Sitecontroltype];

            Sitemodelparameter siteparam = new Sitemodelparameter();
            siteparam.ACRFAC_LV = rowDefaultsType1Col.Acc_Rate_Factor_LV;
            siteparam.ACRFAC_HV = rowDefaultsType1Col.Acc_Rate_Factor_HV;
            siteparam.BUSPAR_a = rowDefaultSatFlow.Bus_Fac_Par_a;
            siteparam.BUSPAR_b = rowDefaultSatFlow.Bus_Fac_Par_b;
            siteparam.CO2FAC_LV = rowDefaultsTypeSpecific.CO2_Factor_LV;
            siteparam.CO2FAC_HV = rowDefaultsTypeSpecific.CO2_Factor_HV;
            siteparam.CO2FAC_diesel = rowDefaultsTypeSpecific.CO2_Factor_Dies;
            siteparam.DERFAC_LV = rowDefaultsType1Col.Dec_Rate_Factor_LV;
            siteparam.DERFAC_HV = rowDefaultsType1Col.Dec_Rate_Factor_HV;
            siteparam.DFLOSC = rowDefaultsTypeSpecific.Flow_Scale;
            siteparam.Down_SL_Full_Util = (float) rowDefaultsType1Col.Down_SL_Full_Util;
            siteparam.Down_SL_Min_Len = rowDefaultsType1Col.Down_SL_Min_Len;
            siteparam.Down_SL_Mod_Par = rowDefaultsType1Col.Down_SL_Mod_Par;
            siteparam.Down_SL_Rho_Min = (float) rowDefaultsType1Col.Down_SL_Rho_Min;
            siteparam.Gradient_adjustment_through_a = rowDefaultSatFlow.Grad_Par_a_Thru;
            siteparam.Gradient_adjustment_through_b = rowDefaultSatFlow.Grad_Par_b_Thru;
            siteparam.Gradient_adjustment_turn_a = rowDefaultSatFlow.Grad_Par_a_Turn;
            siteparam.Gradient_adjustment_turn_b = rowDefaultSatFlow.Grad_Par_b_Turn;
            siteparam.Hcm_delay_formula = rowDefaultsTypeSpecific.HCM_Delay_Formula;
            siteparam.Hcm_queue_formula = rowDefaultsTypeSpecific.HCM_Queue_Formula;

            //Excessive Headway
            siteparam.Hv_excess_hdwy_through = rowDefaultSatFlow.Exc_Hdwy_Hvy_T;
            siteparam.Hv_excess_hdwy_left_normal = rowDefaultSatFlow.Exc_Hdwy_Hvy_LNor;
            siteparam.Hv_excess_hdwy_left_restricted = rowDefaultSatFlow.Exc_Hdwy_Hvy_LRes;
            siteparam.Hv_excess_hdwy_right_normal = rowDefaultSatFlow.Exc_Hdwy_Hvy_RNor;
            siteparam.Hv_excess_hdwy_right_restricted = rowDefaultSatFlow.Exc_Hdwy_Hvy_RRes;

            siteparam.Hv_excess_hdwy_max = rowDefaultSatFlow.Exc_Hdwy_Hvy_Max;

            siteparam.MPWRHV = rowDefaultsTypeSpecific.Max_Power_HV;
            siteparam.PEDPAR_a = rowDefaultSatFlow.Ped_Fac_Par_a;
            siteparam.PEDPAR_b = rowDefaultSatFlow.Ped_Fac_Par_b;
            siteparam.PRKPAR_a = rowDefaultSatFlow.Parking_Fac_Par_a;
            siteparam.PRKPAR_b = rowDefaultSatFlow.Parking_Fac_Par_b;
            siteparam.PRPDSL = rowDefaultsTypeSpecific.Prop_HV_Diesel;
            siteparam.RSTEX = rowDefaultSatFlow.Exc_Hdwy_Restr;
            siteparam.STOPP = rowDefaultsTypeSpecific.Stop_Penalty;
            siteparam.STRTAP = rowDefaultsTypeSpecific.Start_Approach;
            siteparam.TRDFP_a = rowDefaultSatFlow.Turn_Radius_Par_a;
            siteparam.TRDFP_b = rowDefaultSatFlow.Turn_Radius_Par_b;
            siteparam.TRDFP_c = rowDefaultSatFlow.Turn_Radius_Par_c;
            siteparam.TRNEQV_lt = rowDefaultSatFlow.TC_Equiv_L;
            siteparam.TRNEQV_rt = rowDefaultSatFlow.TC_Equiv_R;

            siteparam.Weight_delay_veh = rowDefaultsTypeSpecific.Delay_Weight;
            siteparam.Weight_delay_peds = rowDefaultsTypeSpecific.Delay_Weight_Ped;
            siteparam.Weight_stop_veh = rowDefaultsTypeSpecific.Stop_Weight;
            siteparam.Weight_stop_peds = rowDefaultsTypeSpecific.Stop_Weight_Ped;
            siteparam.Weight_queue_veh = rowDefaultsTypeSpecific.Queue_Weight;
            siteparam.Weight_queue_peds = rowDefaultsTypeSpecific.Queue_Weight_Ped;

            siteparam.Lane_width_adj_a = rowDefaultSatFlow.Lan_Wid_Par_a_Thru;
            siteparam.Lane_width_adj_b = rowDefaultSatFlow.Lan_Wid_Par_b_Thru;
            siteparam.Lane_width_adj_c = rowDefaultSatFlow.Lan_Wid_Par_c_Thru;
            siteparam.Lane_width_adj_d = rowDefaultSatFlow.Lan_Wid_Par_d_Thru;
            siteparam.Lane_width_adj_e = rowDefaultSatFlow.Lan_Wid_Par_e_Thru;

            siteparam.Lane_width_adj_f = rowDefaultSatFlow.Lan_Wid_Par_f_Thru;
            // Saturation speed factor, and each control type's ALPMIN below, come from the matched
            // resource model rather than the old default rows.
            siteparam.Satn_speed_factor = ModelSiteModelParameters.Satn_speed_factor;

            
            // The cast must agree with the 0 to 3 control-type codes; a value that matches none of
            // the four cases gets only the general parameters.
            switch ((enumSISiteControlTypes) site.Sitecontroltype)
            {
                case enumSISiteControlTypes.AWSC:
                    Sitemodelparameters_awsc awscmodelparam = new Sitemodelparameters_awsc();
                    awscmodelparam.DBASAT = rowDefaultsIntersectionTypeSpecific.Basic_Sat_Flow;
                    awscmodelparam.Def_lane_width = rowDefaultsIntersectionTypeSpecific.Lane_Width;
                    awscmodelparam.DQSPV_LV = rowDefaultsIntersectionTypeSpecific.LV_Queue_Space;
                    awscmodelparam.DQSPV_HV = rowDefaultsIntersectionTypeSpecific.HV_Queue_Space;
                    awscmodelparam.Xp = rowDefaultsIntersectionTypeSpecific.xp_1;
                    awscmodelparam.Xp_uninterrupted = rowDefaultsIntersectionTypeSpecific.xp_Uninterrupted;
                    siteparam.Sitemodelparameters_awscs.Add(awscmodelparam);
                    break;

                // Roundabout and signalised sites share the ALPMAX and BETMAX columns suffixed
                // Sig_Rou, and only these two get a pedestrian queue space. Sign-controlled sites
                // use the Sign columns, and all types take BETMIN from Min_Foll_Hdwy.
                case enumSISiteControlTypes.Roundabout:
                    Sitemodelparameters_roundabout romodelparam = new Sitemodelparameters_roundabout();
                    romodelparam.ABMAX = rowDefaultsType1Col.Max_Alpha_Beta_Ratio;
                    romodelparam.ABMIN = rowDefaultsType1Col.Min_Alpha_Beta_Ratio;
                    romodelparam.ALPMIN_single_lane = rowDefaultsType1Col.Min_Crit_Gap_Single;
                    romodelparam.ALPMIN_multi_lane = rowDefaultsType1Col.Min_Crit_Gap_Multi;
                    romodelparam.Rou_max_neg_spd = rowDefaultsIntersectionTypeSpecific.Rou_Max_Neg_Speed;
                    romodelparam.ALPMAX = rowDefaultsType1Col.Max_Crit_Gap_Sig_Rou;
                    romodelparam.BETMAX = rowDefaultsType1Col.Max_Foll_Hdwy_Sig_Rou;
                    romodelparam.ALPMIN = ModelSiteModelParameters.ModelSitemodelparametersRoundabout.ALPMIN;
                    romodelparam.BETMIN = rowDefaultsType1Col.Min_Foll_Hdwy;
                    romodelparam.DBASAT = rowDefaultsIntersectionTypeSpecific.Basic_Sat_Flow;
                    romodelparam.Def_lane_width = rowDefaultsIntersectionTypeSpecific.Lane_Width;
                    romodelparam.DQSPV_LV = rowDefaultsIntersectionTypeSpecific.LV_Queue_Space;
                    romodelparam.DQSPV_HV = rowDefaultsIntersectionTypeSpecific.HV_Queue_Space;
                    romodelparam.DQSPV_peds = rowDefaultsIntersectionTypeSpecific.Ped_Queue_Space;
                    romodelparam.Xp = rowDefaultsIntersectionTypeSpecific.xp_1;
                    romodelparam.Xp_uninterrupted = rowDefaultsIntersectionTypeSpecific.xp_Uninterrupted;
                    siteparam.Sitemodelparameters_roundabouts.Add(romodelparam);
                    break;

                // Pedestrian clearance and walk defaults are cast to float. Minimum green and the
                // turn-on-red gap, headway and end-departure defaults come from the
                // intersection-type row.
                case enumSISiteControlTypes.Signalised:
                    Sitemodelparameters_signalised sigmodelparam = new Sitemodelparameters_signalised();
                    sigmodelparam.Ped_clear_overlap = (float)rowDefaultsType1Col.Ped_Clear_Ovr;
                    sigmodelparam.Ped_min_clear_time = (float)rowDefaultsType1Col.Min_Clear_Time;
                    sigmodelparam.Min_walk_time = (float)rowDefaultsType1Col.Ped_Walk_Time;
                    sigmodelparam.Def_min_green_veh = rowDefaultsIntersectionTypeSpecific.Min_Disp_Green_Veh;

                    sigmodelparam.Def_tor_alpha = rowDefaultsIntersectionTypeSpecific.TOR_Crit_Gap;
                    sigmodelparam.Def_tor_beta = rowDefaultsIntersectionTypeSpecific.TOR_Foll_Hdwy;
                    sigmodelparam.Def_tor_endeps = rowDefaultsIntersectionTypeSpecific.TOR_End_Departures;
                    sigmodelparam.ALPMAX = rowDefaultsType1Col.Max_Crit_Gap_Sig_Rou;
                    sigmodelparam.BETMAX = rowDefaultsType1Col.Max_Foll_Hdwy_Sig_Rou;
                    sigmodelparam.ALPMIN = ModelSiteModelParameters.ModelSitemodelparametersSignalised.ALPMIN;
                    sigmodelparam.BETMIN = rowDefaultsType1Col.Min_Foll_Hdwy;
                    sigmodelparam.DBASAT = rowDefaultsIntersectionTypeSpecific.Basic_Sat_Flow;
                    sigmodelparam.Def_lane_width = rowDefaultsIntersectionTypeSpecific.Lane_Width;
                    sigmodelparam.DQSPV_LV = rowDefaultsIntersectionTypeSpecific.LV_Queue_Space;
                    sigmodelparam.DQSPV_HV = rowDefaultsIntersectionTypeSpecific.HV_Queue_Space;
                    sigmodelparam.DQSPV_peds = rowDefaultsIntersectionTypeSpecific.Ped_Queue_Space;
                    sigmodelparam.Xp = rowDefaultsIntersectionTypeSpecific.xp_1;
                    sigmodelparam.Xp_uninterrupted = rowDefaultsIntersectionTypeSpecific.xp_Uninterrupted;
                    siteparam.Sitemodelparameters_signaliseds.Add(sigmodelparam);
                    break;

                case enumSISiteControlTypes.SignControl:
                    Sitemodelparameters_signcontrolled sompmodelparam = new Sitemodelparameters_signcontrolled();
                    sompmodelparam.STPSPD = rowDefaultsIntersectionTypeSpecific.Stop_Speed;
                    sompmodelparam.ALPMAX = rowDefaultsType1Col.Max_Crit_Gap_Sign;
                    sompmodelparam.BETMAX = rowDefaultsType1Col.Max_Foll_Hdwy_Sign;
                    sompmodelparam.ALPMIN = ModelSiteModelParameters.ModelSitemodelparametersSigncontrolled.ALPMIN;
                    sompmodelparam.BETMIN = rowDefaultsType1Col.Min_Foll_Hdwy;
                    sompmodelparam.DBASAT = rowDefaultsIntersectionTypeSpecific.Basic_Sat_Flow;
                    sompmodelparam.Def_lane_width = rowDefaultsIntersectionTypeSpecific.Lane_Width;
                    sompmodelparam.DQSPV_LV = rowDefaultsIntersectionTypeSpecific.LV_Queue_Space;
                    sompmodelparam.DQSPV_HV = rowDefaultsIntersectionTypeSpecific.HV_Queue_Space;
                    sompmodelparam.Xp = rowDefaultsIntersectionTypeSpecific.xp_1;
                    sompmodelparam.Xp_uninterrupted = rowDefaultsIntersectionTypeSpecific.xp_Uninterrupted;
                    siteparam.Sitemodelparameters_signcontrolleds.Add(sompmodelparam);
                    break;
            }
            site.Sitemodelparameters.Add(siteparam);
        }

        /// <summary>
        /// Regroups old fuel and emission rows, each holding one parameter value, into one
        /// Fuelemissionparameter per vehicle class and emission class pair. The old one-based codes
        /// become zero-based here. For example, an old row with Veh_Type 2, Emission 1, Parameter 3
        /// and value 0.5 sets B to 0.5 on the entry with Vehicle_class 1 and Emission_class 0.
        /// </summary>
        private void ConvertFuelEmissionParameters(Site site, ModelData.tblModelRow rowModel)
        {
            // Old values will have to grouped to suit the new data table
            foreach (ModelData.tblDefaultsFuelCostEmissionsRow rowOldFCE in rowModel.GettblDefaultsFuelCostEmissionsRows())
            {
                // Finds the entry created by an earlier row of the same pair, so the five
                // parameters of a pair fill one entry; a repeated row for the same parameter
                // overwrites the earlier value.
                Fuelemissionparameter matchparam =
                    site.Fuelemissionparameters.FirstOrDefault(
                        row => row.Vehicle_class == rowOldFCE.Veh_Type - 1 && row.Emission_class == rowOldFCE.Emission - 1);
                if (matchparam == null)
                {
                    matchparam = new Fuelemissionparameter();
                    matchparam.Vehicle_class = rowOldFCE.Veh_Type - 1;
                    matchparam.Emission_class = rowOldFCE.Emission - 1;
                    site.Fuelemissionparameters.Add(matchparam);
                }
                // Parameters 1 to 5 select Idle, A, B, Beta1 and Beta2; any other value throws and
                // aborts the conversion.
                switch (rowOldFCE.Parameter - 1)
                {
                    case 0: matchparam.Idle = (float)rowOldFCE.Param_Value; break;
                    case 1: matchparam.A = (float)rowOldFCE.Param_Value; break;
                    case 2: matchparam.B = (float)rowOldFCE.Param_Value; break;
                    case 3: matchparam.Beta1 = (float)rowOldFCE.Param_Value; break;
                    case 4: matchparam.Beta2 = (float)rowOldFCE.Param_Value; break;
                    default: throw new Exception();
                }
            }
        }

        /// <summary>
        /// Regroups old acceleration and deceleration rows into one entry per vehicle class and
        /// parameter number, storing each row's value as either Distance or Rate. Unlike the fuel
        /// rows, vehclass is kept as is while parameter is made zero-based. For example, two accel
        /// rows with vehclass 1 and parameter 2 become one Accelerationparameter with Parameter 1,
        /// Distance 10 and Rate 2.5. One row has distancerate 0 and value 10, the other
        /// distancerate 1 and value 2.5.
        /// </summary>
        private void ConvertAccelDecelParameters(Site rowSite, ModelData.tblModelRow rowModel)
        {
                foreach (ModelData.tblModelParamsAccDecRow rowAccDec in rowModel.GettblModelParamsAccDecRows())
                {
                    // acceldecel 0 is acceleration; every other value is treated as deceleration.
                    if (rowAccDec.acceldecel == 0) //Accel
                    {
                        Accelerationparameter matchparam =
                    rowSite.Accelerationparameters.FirstOrDefault(
                        row => row.Vehicle_class == rowAccDec.vehclass && row.Parameter == rowAccDec.parameter-1);
                        if (matchparam == null)
                        {
                            matchparam = new Accelerationparameter();
                            matchparam.Vehicle_class = rowAccDec.vehclass;
                            matchparam.Parameter = rowAccDec.parameter - 1;
                            rowSite.Accelerationparameters.Add(matchparam);
                        }
                        // distancerate 0 means distance; any other value is stored as rate.
                        if (rowAccDec.distancerate == 0)
                            matchparam.Distance = rowAccDec.paramvalue;
                        else
                        {
                            matchparam.Rate = rowAccDec.paramvalue;
                        }

                    }
                   else //Decel
                    {
                        Decelerationparameter matchparam =
                    rowSite.Decelerationparameters.FirstOrDefault(
                        row => row.Vehicle_class == rowAccDec.vehclass && row.Parameter == rowAccDec.parameter - 1);
                        if (matchparam == null)
                        {
                            matchparam = new Decelerationparameter();
                            matchparam.Vehicle_class = rowAccDec.vehclass;
                            matchparam.Parameter = rowAccDec.parameter - 1;
                            rowSite.Decelerationparameters.Add(matchparam);
                        }
                        if (rowAccDec.distancerate== 0)
                            matchparam.Distance = rowAccDec.paramvalue;
                        else
                        {
                            matchparam.Rate = rowAccDec.paramvalue;
                        }
                    }

                }

        }
        

        /// <summary>
        /// Creates one Leg per old approach row. Orientation is set from approachid and is the key
        /// later steps use to attach lanes, set movement origins and fill missing turns. Roundabout
        /// sites also get roundabout, FHWA and NCHRP 572 child rows. The NCHRP 572 row is built
        /// from the model leg's defaults rather than from the approach row.
        /// </summary>
        private void CovertOldApproachTables(DataTable dtOldApproach, Site site, Model_leg modelLeg)
        {
            foreach (DataRow rowOldApproach in dtOldApproach.Rows)
            {
                // Add New Leg Table
                Leg rowLeg = new Leg();
                // approachid is unboxed as long and cast to int; lanes and streams are matched
                // against this Orientation later.
                rowLeg.Orientation = (int) rowOldApproach.Field<long>("approachid");
                rowLeg.Name = rowOldApproach.Field<string>("approachname");
                rowLeg.Has_median = rowOldApproach.Field<bool>("hasmedian");
                rowLeg.Median_width = rowOldApproach.Field<float>("medianwidth");
                rowLeg.Extra_bunching = rowOldApproach.Field<float>("extrabunching");
                site.Legs.Add(rowLeg);

                // Add New Leg_Roundabout Table

                switch (site.Sitecontroltype)
                {
                    case 0: //Traffic Signals
                        break;
                    case 1:    //Rounabout
                        Leg_roundabout rowLegRoundabout = new Leg_roundabout();
                        rowLegRoundabout.Island_diameter =
                            rowOldApproach.Field<float>("islanddiameter");
                        rowLegRoundabout.Num_circulating_lanes =
                            (int)rowOldApproach.Field<long>("circulatinglanes");
                        rowLegRoundabout.Environment_factor =
                            rowOldApproach.Field<float>("rouenvironmentfactor");
                        rowLegRoundabout.Entry_circ_adj =
                            (int)rowOldApproach.Field<long>("entrycircflowadj");
                        rowLegRoundabout.Circulating_width =
                            rowOldApproach.Field<float>("circulatingwidth");
                        rowLeg.Leg_roundabouts.Add(rowLegRoundabout);

                        // Add New Leg_Roundabout_FHWA Table
                        Leg_roundabout_fhwa rowLegRoundaboutFHWA = new Leg_roundabout_fhwa();
                        rowLegRoundaboutFHWA.App_half_width =
                            rowOldApproach.Field<float>("fhwaapproachhalfwidth");
                        rowLegRoundaboutFHWA.Flare_length =
                            rowOldApproach.Field<float>("fhwaflarelength");
                        rowLegRoundaboutFHWA.Entry_radius_user =
                            rowOldApproach.Field<bool>("fhwaentryradiususer");
                        rowLegRoundaboutFHWA.Entry_radius =
                            rowOldApproach.Field<float>("fhwaentryradius");
                        rowLegRoundaboutFHWA.Entry_angle =
                            rowOldApproach.Field<float>("fhwaentryangle");
                        rowLegRoundaboutFHWA.Grade_separated =
                            rowOldApproach.Field<bool>("fhwagradeseparation");
                        rowLegRoundaboutFHWA.Capacity_at_zero_flow =
                            rowOldApproach.Field<float>("altmodelcapatzeroflow");
                        rowLegRoundaboutFHWA.Capacity_at_zero_flow_user =
                            rowOldApproach.Field<bool>("altmodelcapatzeroflowuser");
                        rowLegRoundabout.Leg_roundabout_fhwas.Add(rowLegRoundaboutFHWA);

                        // Every leg's NCHRP 572 row starts from the same defaults, taken from the
                        // first model leg passed in by ConvertOldInputDataset.
                        Leg_roundabout_nchrp572 rowLegRoundaboutNCHRP572Table = new Leg_roundabout_nchrp572(modelLeg.ModelLegRoundabout.ModelLegRoundaboutNCHRP572);
                        rowLegRoundabout.Leg_roundabout_nchrp572s.Add(rowLegRoundaboutNCHRP572Table);
                        break;
                    case 2:    break;
                    case 3:    break;
                }
            }
        }

        /// <summary>
        /// Packs the three old discipline flags into one code: 1 through only, 2 left only, 3 right
        /// only, 4 through and left, 5 through and right, 6 left and right. Every other combination
        /// gives 7, which covers all three flags set and also none set.
        /// </summary>
        private int ConvertOldLaneDiscipline(bool left, bool through, bool right)
        {
            if (through && !left && !right) return 1;
            else if (!through && left && !right) return 2;
            else if (!through && !left && right) return 3;
            else if (through && left && !right) return 4;
            else if (through && !left && right) return 5;
            else if (!through && left && right) return 6;
            else return 7;
        }

        /// <summary>
        /// Attaches each old lane row to the Leg whose Orientation equals its approachid; a lane
        /// whose approach has no Leg is dropped without error. Every lane gets its geometry, and
        /// only rows flagged approachlane get a Lane_approach child. Signal sites also get a
        /// signalised child.
        /// </summary>
        private void ConvertOldLaneTables(DataTable dtOldLane, Site site)
        {
            foreach (DataRow lane in dtOldLane.Rows)
            {
               Leg rowApproach = 
                    site.Legs.FirstOrDefault(i => i.Orientation == lane.Field<long>("approachid"));
                if (rowApproach != null)
                {
                    // Add New Lane Table
                    Lane row = new Lane();
                    row.Laneno = (int)lane.Field<long>("laneno");
                    row.Grade = lane.Field<float>("grade");
                    row.Length = lane.Field<float>("length");
                    row.Width = lane.Field<float>("lanewidth");
                    row.Shortlane_type = (int)lane.Field<long>("shortlanetype");
                    
                    // A lane not flagged approachlane is kept with its geometry only and gets no
                    // approach child.
                    if (lane.Field<bool>("approachlane"))
                    {
                        Lane_approach rowlaneapproach = new Lane_approach();
                        rowlaneapproach.Type = (int)lane.Field<long>("lanetype");
                        rowlaneapproach.Discipline = ConvertOldLaneDiscipline(lane.Field<bool>("disciplineleft"),
                            lane.Field<bool>("disciplinethrough"),
                            lane.Field<bool>("disciplineright"));
                        rowlaneapproach.Basic_saturation_flow = (int) lane.Field<long>("basicsaturationflow");
                        rowlaneapproach.Utilisation_user = lane.Field<bool>("laneutilisationuser");
                        rowlaneapproach.Utilisation = lane.Field<float>("laneutilisation");
                        // Saturation speed and capacity adjustment are not read from the old lane;
                        // they take the defaults of the site's model.
                        rowlaneapproach.Saturation_speed_user = site.Model.ModelLane.ModelLaneApproach.Saturation_speed_user;
                        rowlaneapproach.Saturation_speed = site.Model.ModelLane.ModelLaneApproach.Saturation_speed;
                        rowlaneapproach.Capacity_adjustment_user = site.Model.ModelLane.ModelLaneApproach.Capacity_adjustment_user;
                        rowlaneapproach.Capacity_adjustment = site.Model.ModelLane.ModelLaneApproach.Capacity_adjustment;

                        row.Lane_approaches.Add(rowlaneapproach);
                        // Only traffic signals add a child here, so the old parking, bus and
                        // free-queue fields are ignored for the other control types.
                        switch (site.Sitecontroltype)
                        {
                            case 0: //Traffic Signals
                                Lane_approach_signalised rowlaneapproachsig = new Lane_approach_signalised();
                                rowlaneapproachsig.Shortlane_green_constraint =
                                    lane.Field<bool>("shortlanegreenconstraint");
                                rowlaneapproachsig.Parking_manoeuvres_user = lane.Field<bool>("hasparkingmanoeuvres");
                                rowlaneapproachsig.Parking_manoeuvres = (int)lane.Field<long>("parkingmanoeuvres");
                                rowlaneapproachsig.Buses_stopping_user = lane.Field<bool>("hasbusestopping");
                                rowlaneapproachsig.Buses_stopping = (int)lane.Field<long>("busesstopping");
                                rowlaneapproachsig.Free_queue_left = (int)lane.Field<long>("freequeueleft");
                                rowlaneapproachsig.Free_queue_through = (int)lane.Field<long>("freequeuethrough");
                                rowlaneapproachsig.Free_queue_right = (int)lane.Field<long>("freequeueright");
                                rowlaneapproach.Lane_approach_signaliseds.Add(rowlaneapproachsig);
                                break;
                            case 1: break;    //Rounabout
                            case 2: break;
                            case 3: break;
                        }
                    }
                    rowApproach.Lanes.Add(row);
                }
            }
        }

        /// <summary>
        /// Light-vehicle volume for the old hvoption. Option 0 reads the separate light volume,
        /// option 1 subtracts the heavy percentage from the total, and option 2 subtracts the heavy
        /// count from the total. Any other option throws.
        /// </summary>
        private float GetLV(int hvoption, DataRow rowOldStream)
        {
            switch (hvoption)
            {
                case 0: //SeperateVolumes
                    return (float) rowOldStream.Field<long>("lvsepvol");
                case 1: //HV as a proportion of total volume (in %)
                    // For a total of 200 and hvpropperc 5, the light volume is 200 - 200 * 0.05 =
                    // 190; dividing by 100 turns the percentage into a proportion.
                    return (float) rowOldStream.Field<long>("totalvolpropperc") - (float) rowOldStream.Field<long>("totalvolpropperc") *  (rowOldStream.Field<float>("hvpropperc") / 100);
                case 2: //HV as a proportion of total vehicle count
                    // For a total of 200 and a heavy count of 12, the light volume is 188.
                    return (float)rowOldStream.Field<long>("totalvolpropveh") - (float)rowOldStream.Field<long>("hvpropveh");
                default: throw new Exception();

            }
        }

        /// <summary>
        /// Heavy-vehicle counterpart of GetLV; for options 1 and 2 the two results add back to the
        /// old total: 10 and 190 for 5 percent of 200, and 12 and 188 for 12 of 200.
        /// </summary>
        private float GetHV(int hvoption, DataRow rowOldStream)
        {
            switch (hvoption)
            {
                case 0: //SeperateVolumes
                    return (float)rowOldStream.Field<long>("hvsepvol");
                case 1: //HV as a proportion of total volume (in %)
                    return (float)rowOldStream.Field<long>("totalvolpropperc") * (rowOldStream.Field<float>("hvpropperc") / 100);
                case 2: //HV as a proportion of total vehicle count
                    return (float)rowOldStream.Field<long>("hvpropveh");
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Creates one Movement_vehicle_od per non-pedestrian stream, keyed by approach and exit.
        /// Light and heavy volumes are split by the site-wide hvoption. Flow scale comes from the
        /// model's OD defaults, and growth rate from the value saved by the site-global step.
        /// </summary>
        private void ConvertOldVehicleStreams(DataTable dtOldStream, Site site, Model_movement_vehicle_od modelMovementVehicleOD)
        {

            // hvoption is read from the siteglobal table of the same DataSet by literal table name
            // and unboxed straight to long, so it must be stored as Int64.
            int intOldSiteglobalHVOption =
                (int) (long) dtOldStream.DataSet.Tables["siteglobal"].Rows[0]["hvoption"];
            
            // Add Stream_OD Table
            List<DataRow> oldStreamRows =
                dtOldStream.AsEnumerable().Where(stream => stream.Field<bool>("isped") == false).ToList();
            // Negotiation_radius_option is read with Field<int>, unlike the other integer columns
            // here, so that column must be typed Int32 for the read to succeed.
            site.Movement_vehicle_ods.AddRange(from stream in oldStreamRows
                select new Movement_vehicle_od
                {
                    Origin = (int) stream.Field<long>("approach"),
                    Destination = (int) stream.Field<long>("exit"),
                    Peak_flow_factor = stream.Field<float>("peakflowfactor"),
                    Approach_speed = stream.Field<float>("approachcruisespeed"),
                    Exit_speed = stream.Field<float>("exitcruisespeed"),
                    Occupancy = stream.Field<float>("vehicleoccupancy"),
                    Approach_distance = stream.Field<float>("approachtraveldistance"),

                    Negotiation_radius_user = stream.Field<bool>("negotiationradiususer"),
                    Negotiation_radius_option = stream.Field<int>("negotiationradiusoption"),
                    Negotiation_radius = stream.Field<float>("negotiationradius"),
                    
                    Negotiation_speed = stream.Field<float>("negotiationspeed"),
                    Negotiation_speed_user = stream.Field<bool>("negotiationspeeduser"),

                    Negotiation_distance = stream.Field<float>("negotiationdistance"),
                    Negotiation_distance_user = stream.Field<bool>("negotiationdistanceuser"),
                    Exit_distance = stream.Field<float>("downstreamdistance"),
                    Exit_distance_user = stream.Field<bool>("downstreamdistanceuser"),

                    Banned = stream.Field<bool>("banned"),
                    Turndesignation = (int) stream.Field<long>("designation"),

                    Volume_light = GetLV(intOldSiteglobalHVOption, stream),
                    Volume_heavy = GetHV(intOldSiteglobalHVOption, stream),

                    Flow_scale = modelMovementVehicleOD.Flow_scale,
                    Growth_rate = _importedGrowthRate,
                });
        }

        /// <summary>
        /// Builds one Movement_ped for each stream whose parent movement is a pedestrian movement,
        /// joining stream parentmov to movement movno. Flow, distance and speed come from the
        /// stream; queue space, saturation flow, label and degree of saturation come from the
        /// movement; crossing distance comes from the stream's approach row. A stream flagged
        /// issecondstage becomes stage 1 and reads pedcrossingdistance2; otherwise it is stage 0
        /// and reads pedcrossingdistance1.
        /// </summary>
        private void ConvertOldPedStreams(DataTable dtOldApproach, DataTable dtOldStream, DataTable dtOldMovement,
    Site site, Model_movement_ped modelMovementPed)
        {
            // Each pedestrian stream's approach must be present in this table, because the
            // crossing-distance lookups call Field on the FirstOrDefault result.
            var qryOldApproaches = dtOldApproach.AsEnumerable().Select(approach => approach);
            // Exists is the inverse of the stream's banned flag, and the pedestrian volume is
            // narrowed from long to int before it becomes a float.
            site.Movement_peds.AddRange(dtOldStream.AsEnumerable().Join(dtOldMovement.AsEnumerable().Where(movement => movement.Field<bool>("isped")), stream => stream.Field<long>("parentmov"), movement => movement.Field<long>("movno"), (stream, movement) =>
            new Movement_ped()
            {
                    Peak_flow_factor = stream.Field<float>("peakflowfactor"),
                    Approach_distance = stream.Field<float>("approachtraveldistance"),
                    Walking_speed = stream.Field<float>("pedestrianwalkingspeed"),
                    Exit_distance = stream.Field<float>("downstreamdistance"),
                    Queue_space = movement.Field<float>("queuespaceped"),
                    Saturation_flow = (int)movement.Field<long>("satflowped"),
                    Movement_id = movement.Field<string>("label"),

                    Origin = (int)stream.Field<long>("approach"),

                    Stage =
                    stream.Field<bool>("issecondstage") ? 1 : 0,
                    Exists = !stream.Field<bool>("banned"),
                    Volume = (float)(int)stream.Field<long>("pedvol"),
                    Practical_degree_of_saturation = movement.Field<float>("pracdegsat"), 
                    Practical_degree_of_saturation_user = movement.Field<bool>("pracdegsatuser"),

                    Flow_scale = modelMovementPed.Flow_scale, 
                    Growth_rate = _importedGrowthRate,

                    Crossing_distance_user = qryOldApproaches.FirstOrDefault(i => i.Field<long>("approachid") == stream.Field<long>("approach")).Field<bool>("haspedcrossingdistance"),
                    Crossing_distance = qryOldApproaches.FirstOrDefault(i => i.Field<long>("approachid") == stream.Field<long>("approach")).Field<float>
                    (stream.Field<bool>("issecondstage") ? "pedcrossingdistance2" : "pedcrossingdistance1"),
            }));
        }

        /// <summary>
        /// Builds the turning movements. Each non-pedestrian, non-dummy movement is joined to its
        /// streams, and one Movement_vehicle_ltr is added per distinct result. A control-type child
        /// is filled from the same result. Finally, any leg missing a designation from 0 to 2 gets
        /// a default movement.
        /// </summary>
        private void ConvertOldMovements(DataTable dtOldMovement, DataTable dtOldStream, Site site, Model_movement_vehicle_ltr modelMovementVehicleLTR)
        {
            var qryOldMovements = dtOldMovement.AsEnumerable().Where
                (movement => movement.Field<bool>("isped") == false && movement.Field<bool>("isdummy") == false);

            var qryOldStreams =
                dtOldStream.AsEnumerable().Select(stream => stream);
            // Distinct compares the anonymous objects by all their values, and only Origin comes
            // from the stream. Several streams of one movement from the same approach therefore
            // collapse into one entry, while streams from different approaches give separate
            // entries.
            var e = qryOldMovements.Join(qryOldStreams, movement => movement.Field<long>("movno"),
                        stream => stream.Field<long>("parentmov"),
                        (movement, stream) => new
                        {
                            Origin = (int) stream.Field<long>("approach"),
                            Turn_designation =
                                (int) movement.Field<long>("designation"),
                            Movement_id = movement.Field<string>("label"),
                            Practical_degree_of_saturation = movement.Field<float>("pracdegsat"),
                            Practical_degree_of_saturation_user =
                                movement.Field<bool>("pracdegsatuser"),
                            Queue_space_lv = movement.Field<float>("queuespacelv"),
                            Queue_space_hv = movement.Field<float>("queuespacehv"),
                            Exit_flow =
                                (int) movement.Field<long>("exitflow"),
                            Hv_equivalent = movement.Field<float>("hvequivalent"),
                            Type = (int) movement.Field<long>("type"),
                            Signcontrol = (int) movement.Field<long>("signcontrol"),
                            Turn_type = (int) movement.Field<long>("turntype"),
                            Turn_radius = movement.Field<float>("turnradius"),
                            Arrival_type = (int) movement.Field<long>("arrivaltype"),
                            Arrival_percentage =
                                movement.Field<float>("arrivalpercentage"),
                            Coordination_type =
                                (int) movement.Field<long>("coordinationtype"),
                            Non_actuated = movement.Field<bool>("nonactuated"),
                            Turn_on_red = movement.Field<bool>("turnonred"),
                            Pedestrian_effects =
                                (int) movement.Field<long>("pedestrianeffects"),
                            Pedestrian_effects_extra_start_loss =
                                (int) movement.Field<long>("extrastartloss"),
                            Critical_gap_user = movement.Field<bool>("criticalgapuser"),
                            Critical_gap = movement.Field<float>("criticalgap"),
                            Followup_headway_user = movement.Field<bool>("followupheadwayuser"),
                            Followup_headway = movement.Field<float>("followupheadway"),
                            End_departures = movement.Field<float>("enddepartures"),

                            Minimum_departures =
                                movement.Field<float>("minimumdepartures")
                        }).Distinct();

            // Signcontrol_slip shifts the old sign code down by one and maps -1 to 0: old 2
            // becomes 1, and old -1 becomes 0. Vehicle lengths come from the model's defaults.
            site.Movement_vehicle_ltrs.AddRange(e.Select(movement => new Movement_vehicle_ltr
            {
                Origin = movement.Origin,
                Turn_designation = movement.Turn_designation,
                Movement_id = movement.Movement_id,
                Queue_space_lv = movement.Queue_space_lv,
                Queue_space_hv = movement.Queue_space_hv,
                Type = movement.Type,
                Signcontrol_slip = movement.Signcontrol == -1 ? 0 : movement.Signcontrol - 1,
                Vehicle_length_lv = modelMovementVehicleLTR.Vehicle_length_lv,
                Vehicle_length_hv = modelMovementVehicleLTR.Vehicle_length_hv,
            }));

            // At this point the collection holds only the movements just added, so each gets
            // exactly one control-type child. The query e is deferred, so each First call below
            // re-runs the join and Distinct.
            foreach (Movement_vehicle_ltr mov in site.Movement_vehicle_ltrs)
            {
                // When two distinct entries share origin and designation, both movements copy the
                // first entry's values.
                var oldmovement = e.First(i => i.Origin == mov.Origin && i.Turn_designation == mov.Turn_designation);
                switch (site.Sitecontroltype)
                {
                    case 0: //Traffic Signals
                        Movement_vehicle_ltr_signalised movsig = new Movement_vehicle_ltr_signalised();
                        movsig.Hv_equivalent = oldmovement.Hv_equivalent;
                        movsig.Arrival_percentage = oldmovement.Arrival_percentage;
                        movsig.Arrival_type = oldmovement.Arrival_type;
                        movsig.Coordination_type = oldmovement.Coordination_type;
                        movsig.Critical_gap = oldmovement.Critical_gap;
                        movsig.End_departures = oldmovement.End_departures;
                        movsig.Followup_headway = oldmovement.Followup_headway;
                        movsig.Non_actuated = oldmovement.Non_actuated;
                        movsig.Pedestrian_effects = oldmovement.Pedestrian_effects;
                        movsig.Pedestrian_effects_extra_start_loss = oldmovement.Pedestrian_effects_extra_start_loss;
                        // Because && binds tighter than ||, turn on red is kept for designation 0
                        // on a drive-on-left site or designation 2 on a drive-on-right site, and
                        // cleared for every other movement.
                        if (mov.Turn_designation == 0 && site.Driveonleft || mov.Turn_designation == 2 && !site.Driveonleft)
                            movsig.Turn_on_red = oldmovement.Turn_on_red;
                        else
                            movsig.Turn_on_red = false;
                        movsig.Turn_radius = oldmovement.Turn_radius;
                        movsig.Turn_type = oldmovement.Turn_type;
                        movsig.Exit_flow = oldmovement.Exit_flow;
                        movsig.Practical_degree_of_saturation = oldmovement.Practical_degree_of_saturation;
                        movsig.Practical_degree_of_saturation_user = oldmovement.Practical_degree_of_saturation_user;
                        mov.Movement_vehicle_ltr_signaliseds.Add(movsig);
                        break;
                    case 1: //Roundabout
                        Movement_vehicle_ltr_roundabout movro = new Movement_vehicle_ltr_roundabout();
                        movro.Hv_equivalent = oldmovement.Hv_equivalent;
                        // The roundabout child has a single user flag for gap acceptance, set when
                        // either the critical gap or the follow-up headway was user-given.
                        movro.Gap_acceptance_usergiven = oldmovement.Critical_gap_user || oldmovement.Followup_headway_user;
                        movro.Critical_gap = oldmovement.Critical_gap;
                        movro.Followup_headway = oldmovement.Followup_headway;
                        movro.Minimum_departures = oldmovement.Minimum_departures;
                        movro.Exit_flow = oldmovement.Exit_flow;
                        movro.Practical_degree_of_saturation = oldmovement.Practical_degree_of_saturation;
                        movro.Practical_degree_of_saturation_user = oldmovement.Practical_degree_of_saturation_user;
                        mov.Movement_vehicle_ltr_roundabouts.Add(movro);
                        break;
                    case 2: //Sign controlled
                        Movement_vehicle_ltr_signcontrolled movsign = new Movement_vehicle_ltr_signcontrolled();
                        movsign.Hv_equivalent = oldmovement.Hv_equivalent;
                        movsign.Critical_gap = oldmovement.Critical_gap;
                        movsign.Followup_headway = oldmovement.Followup_headway;
                        // Sign-controlled movements keep the raw old signcontrol code, unlike
                        // Signcontrol_slip above, which is shifted by one.
                        movsign.Sign_control = oldmovement.Signcontrol;
                        movsign.Minimum_departures = oldmovement.Minimum_departures;
                        movsign.Exit_flow = oldmovement.Exit_flow;
                        movsign.Practical_degree_of_saturation = oldmovement.Practical_degree_of_saturation;
                        movsign.Practical_degree_of_saturation_user = oldmovement.Practical_degree_of_saturation_user;
                        mov.Movement_vehicle_ltr_signcontrolleds.Add(movsign);
                        break;
                    case 3: //AWSC
                        Movement_vehicle_ltr_awsc movawsc = new Movement_vehicle_ltr_awsc();
                        movawsc.Hv_equivalent = oldmovement.Hv_equivalent;
                        movawsc.Practical_degree_of_saturation = oldmovement.Practical_degree_of_saturation;
                        movawsc.Practical_degree_of_saturation_user = oldmovement.Practical_degree_of_saturation_user;
                        mov.Movement_vehicle_ltr_awscs.Add(movawsc);
                        break;
                    default: throw new Exception();
                }
            }

            // Fills gaps so every leg has a movement for each designation 0, 1 and 2. For example,
            // a leg with old movements for 0 and 2 gets one default movement for 1, built from the
            // model's LTR defaults with the leg orientation, the missing designation and the site
            // control type.
            foreach (Leg rowLeg in site.Legs)
            {
                for (int turn = 0; turn <= 2; turn++)
                {
                    if (site.Movement_vehicle_ltrs.Count(i => i.Origin == rowLeg.Orientation && i.Turn_designation == turn) ==
                        0)
                    {
                        //No Movement Match  - Fix with dummies
                        Movement_vehicle_ltr newmovement =  new Movement_vehicle_ltr(site.Model.ModelMovementVehicleLTR, rowLeg.Orientation, turn, 0, site.Sitecontroltype, 1);
                            
                        site.Movement_vehicle_ltrs.Add(newmovement);
                    }
                }
            }
        }

        /// <summary>
        /// Converts signal sequences and their phases. For each old sequence it creates the
        /// Sequence and its actuated-signal settings and maps old movement numbers to the new
        /// movement objects. It then builds phases with running and terminating flags, plus
        /// per-sequence movement timings. Vehicle movements without old data get default entries,
        /// so every vehicle movement appears in every phase and sequence.
        /// </summary>
        private void ConvertOldSequenceRelatedData(DataSet dsOldInput, Site site, SI.Resources.Model model)
        {
            // An empty sequence table leaves the site with no sequences.
            if (dsOldInput.Tables[Resources.OldDSTable_Sequence].Rows.Count == 0)
                return;

            // Sequenceno is assigned 0, 1, 2 and so on in old table order.
            int sequenceno = 0;
            foreach (DataRow rowOldSequence in dsOldInput.Tables[Resources.OldDSTable_Sequence].Rows)
            {
                Sequence sequence = new Sequence();
                sequence.Name = rowOldSequence.Field<string>("sequencename");
                sequence.Cycle_time_optimisation = (int)rowOldSequence.Field<long>("cycletimeoption");
                sequence.Cycle_rounding = (int)rowOldSequence.Field<long>("cyclerounding");
                sequence.Cycle_time_maximum = (int)rowOldSequence.Field<long>("maximumcycletime");
                sequence.Cycle_time_user = (int)rowOldSequence.Field<long>("cycletime");
                sequence.Green_split_priority = rowOldSequence.Field<bool>("greensplitprioritycoordmovs");
                sequence.Optimum_cycle_time_lower_user = rowOldSequence.Field<bool>("variablecycletimeloweruser");
                sequence.Optimum_cycle_time_lower = (int)rowOldSequence.Field<long>("variablecycletimelower");
                sequence.Optimum_cycle_time_upper = (int)rowOldSequence.Field<long>("variablecycletimeupper");
                sequence.Optimum_cycle_time_inc = (int)rowOldSequence.Field<long>("variablecycletimeincrement");
                // Only sequences whose sequenceid equals the site's currentphasesequence are
                // marked for analysis; if none matches, none is marked.
                sequence.Analyse = dsOldInput.Tables[Resources.OldDSTable_SiteGlobal].Rows[0].Field<long>("currentphasesequence") == rowOldSequence.Field<long>("sequenceid");
                sequence.Sequenceno = sequenceno++;
                site.Sequences.Add(sequence);

                Sequence_actuatedsignal actuatedsignal = new Sequence_actuatedsignal();
                actuatedsignal.Vagap_major_mov = rowOldSequence.Field<float>("gapsettingmajormovement");
                actuatedsignal.Vagap_minor_mov = rowOldSequence.Field<float>("gapsettingminormovement");
                actuatedsignal.Vamaxg_major_mov = rowOldSequence.Field<float>("maxgreenmajormovement");
                actuatedsignal.Vamaxg_minor_mov = rowOldSequence.Field<float>("maxgreenminormovement");
                actuatedsignal.Eff_det_zone_length_major_mov = rowOldSequence.Field<float>("edzlmajormovement");
                actuatedsignal.Eff_det_zone_length_minor_mov = rowOldSequence.Field<float>("edzlminormovement");
                sequence.Sequence_actuatedsignals.Add(actuatedsignal);

                // Old vehicle movements matched to their streams
                var oldVehicleMovements = (from movement in dsOldInput.Tables[Resources.OldDSTable_Movement].AsEnumerable()
                        .Where(movement => !movement.Field<bool>("isped") && !movement.Field<bool>("isdummy"))
                    join stream in dsOldInput.Tables[Resources.OldDSTable_Stream].AsEnumerable().Select(stream => stream)
                        on movement.Field<long>("internalpos") equals stream.Field<long>("approach") * 10L + stream.Field<long>("designation")
                    select new
                    {
                        // Vehicle movements are linked to streams through internalpos, which must
                        // equal approach * 10 + designation; for approach 3 and designation 1 the
                        // key is 31. The old movno is kept so phase and sequence rows, which refer
                        // to movements by number, can be mapped to the new objects.
                        origin = (int)stream.Field<long>("approach"),
                        turndesignation = (int)movement.Field<long>("designation"),
                        movno = (int)movement.Field<long>("movno"),
                        undetected = movement.Field<bool>("undetected")
                    }).Distinct();

                // Old pedestrian movements matched to their streams
                var oldPedMovements = (from movement in dsOldInput.Tables[Resources.OldDSTable_Movement].AsEnumerable()
                        .Where(movement => movement.Field<bool>("isped") && !movement.Field<bool>("isdummy"))
                    join stream in dsOldInput.Tables[Resources.OldDSTable_Stream].AsEnumerable().Select(stream => stream)
                        on movement.Field<long>("internalpos") equals stream.Field<long>("internalpos")
                    select new
                    {
                        // Pedestrian movements share internalpos with their stream directly. The
                        // stage comes from issecondstage as in ConvertOldPedStreams, so the join
                        // below can match on origin and stage.
                        origin = (int)stream.Field<long>("approach"),
                        stage = stream.Field<bool>("issecondstage") ? 1 : 0,
                        movno = (int)movement.Field<long>("movno")
                    }).Distinct();

                // Maps each new vehicle movement to its old movno by origin and designation;
                // default movements added by ConvertOldMovements have no old number, so they do
                // not appear in this mapping.
                var vehicleMovements = site.Movement_vehicle_ltrs.Join(oldVehicleMovements,
                    newmovement => new { Origin = newmovement.Origin, Turndesignation = newmovement.Turn_designation },
                    temp => new { Origin = temp.origin, Turndesignation = temp.turndesignation },
                    (newmovement, temp) => new { movement_vehicle_ltr = newmovement, temp.movno, temp.undetected });

                // Does the same mapping for pedestrian movements by origin and stage; at this
                // point only the pedestrian movements from ConvertOldPedStreams exist.
                var pedMovements = site.Movement_peds.Join(oldPedMovements,
                    newmovement => new { Origin = newmovement.Origin, Stage = newmovement.Stage },
                    temp => new { Origin = temp.origin, Stage = temp.stage },
                    (newmovement, temp) => new { movement_ped = newmovement, temp.movno });

                // A phase belongs to this sequence when its sequenceid, read through the
                // column-name resource, equals the sequence's id.
                foreach (DataRow phase in dsOldInput.Tables[Resources.OldDSTable_Phase].AsEnumerable()
                    .Where(phase => phase.Field<long>(Resources.OldDSColumn_sequenceid) == (long)rowOldSequence[Resources.OldDSColumn_sequenceid]))
                {
                    Phase newphase = new Phase();
                    newphase.Name = phase.Field<string>("phasename");
                    newphase.Phase_time = (int)phase.Field<long>("phasetime");
                    newphase.Sequence_position = (int)phase.Field<long>("sequencepos");
                    newphase.Yellow_time = (int)phase.Field<long>("yellowtime");
                    newphase.All_red_time = (int)phase.Field<long>("allredtime");
                    // Maximum and minimum phase times are taken from the model's phase defaults
                    // rather than the old phase row.
                    newphase.Maximum_time = model.ModelPhase.Maximum_time;
                    newphase.Minimum_time = model.ModelPhase.Minimum_time;
                    sequence.Phases.Add(newphase);

                    // A phase has a dummy when any of its phase-movement rows is flagged isdummy,
                    // and the first such row supplies the dummy green times. Without one, the user
                    // flags are false and the times fall back to the model defaults.
                    DataRow rowDummy = dsOldInput.Tables[Resources.OldDSTable_Phasemovement].AsEnumerable()
                        .FirstOrDefault(row => row.Field<long>("parentphaseid") == phase.Field<long>("phaseid") && row.Field<bool>("isdummy"));
                    newphase.Has_dummy = rowDummy != null;
                    newphase.Dummy_maximum_green_time_user = rowDummy != null ? rowDummy.Field<bool>("dummymaxgreenuser") : false;
                    newphase.Dummy_maximum_green_time = rowDummy != null ? (int)rowDummy.Field<long>("dummymaxgreen") : model.ModelPhase.Dummy_maximum_green_time;
                    newphase.Dummy_minimum_green_time_user = rowDummy != null ? rowDummy.Field<bool>("dummymingreenuser") : false;
                    newphase.Dummy_minimum_green_time = rowDummy != null ? (int)rowDummy.Field<long>("dummymingreen") : model.ModelPhase.Dummy_minimum_green_time;

                    // This is a left outer join, so every mapped vehicle movement gets an entry.
                    // Running is true only when the phase has a row for its movno, and Terminates
                    // is taken from that row.
                    newphase.Phasemovement_vehicles.AddRange(
                        from mov in vehicleMovements
                        join oldphasemovement in dsOldInput.Tables[Resources.OldDSTable_Phasemovement].AsEnumerable()
                            .Where(temp => temp.Field<long>("parentphaseid") == phase.Field<long>("phaseid"))
                            on (long)mov.movno equals oldphasemovement.Field<long>("movno") into outerjoin
                        from subphasemovement in outerjoin.DefaultIfEmpty()
                        select new Phasemovement_vehicle
                        {
                            Movement_vehicle_ltr_origin = mov.movement_vehicle_ltr.Origin,
                            Movement_vehicle_ltr_turndesignation = mov.movement_vehicle_ltr.Turn_designation,
                            Running = subphasemovement != null,
                            Terminates = subphasemovement != null && subphasemovement.Field<bool>("isterminating"),
                            Undetected = mov.undetected
                        });

                    // Unmapped vehicle movements, such as the default designations, are then added
                    // with the default constructor so the phase covers every vehicle movement.
                    foreach (Movement_vehicle_ltr mov in site.Movement_vehicle_ltrs)
                    {
                        if (newphase.Phasemovement_vehicles.Count(i => i.Movement_vehicle_ltr_origin == mov.Origin && i.Movement_vehicle_ltr_turndesignation == mov.Turn_designation) == 0)
                        {
                            newphase.Phasemovement_vehicles.Add(new Phasemovement_vehicle(mov));
                        }
                    }

                    // Pedestrian phase movements use the same outer join but have no fill step, so
                    // only mapped pedestrian movements are listed, and they are never undetected.
                    newphase.Phasemovement_peds.AddRange(
                        from mov in pedMovements
                        join oldphasemovement in dsOldInput.Tables[Resources.OldDSTable_Phasemovement].AsEnumerable()
                            .Where(temp => temp.Field<long>("parentphaseid") == phase.Field<long>("phaseid"))
                            on (long)mov.movno equals oldphasemovement.Field<long>("movno") into outerjoin
                        from subphasemovement in outerjoin.DefaultIfEmpty()
                        select new Phasemovement_ped
                        {
                            Movement_ped_origin = mov.movement_ped.Origin,
                            Movement_ped_stage = mov.movement_ped.Stage,
                            Running = subphasemovement != null,
                            Terminates = subphasemovement != null && subphasemovement.Field<bool>("isterminating"),
                            Undetected = false
                        });
                }

                // This is an inner join, so only vehicle movements with a row for this sequence
                // get its start loss, end gain and green times. The loop after it adds model
                // defaults for the rest.
                sequence.Sequencemovement_vehicles.AddRange(
                    from oldsequencemovement in dsOldInput.Tables[Resources.OldDSTable_Sequencemovement].AsEnumerable()
                        .Where(oldsequencemovement => oldsequencemovement.Field<long>("sequenceid") == rowOldSequence.Field<long>("sequenceid"))
                    join temp in vehicleMovements on oldsequencemovement.Field<long>("movno") equals (long)temp.movno
                    select new Sequencemovement_vehicle
                    {
                        Movement_vehicle_ltr_origin = temp.movement_vehicle_ltr.Origin,
                        Movement_vehicle_ltr_turndesignation = temp.movement_vehicle_ltr.Turn_designation,
                        Start_loss = (int)oldsequencemovement.Field<long>("startloss"),
                        End_gain = (int)oldsequencemovement.Field<long>("endgain"),
                        Minimum_green_time = (int)oldsequencemovement.Field<long>("mingreen"),
                        Maximum_green_time = (int)oldsequencemovement.Field<long>("maxgreen"),
                        Maximum_green_time_user = oldsequencemovement.Field<bool>("maxgreenuser"),
                        Minimum_green_time_user = oldsequencemovement.Field<bool>("mingreenuser")
                    });

                foreach (Movement_vehicle_ltr mov in site.Movement_vehicle_ltrs)
                {
                    if (sequence.Sequencemovement_vehicles.Count(i => i.Movement_vehicle_ltr_origin == mov.Origin && i.Movement_vehicle_ltr_turndesignation == mov.Turn_designation) == 0)
                    {
                        sequence.Sequencemovement_vehicles.Add(new Sequencemovement_vehicle(site.Model.ModelSequenceMovementVehicle, mov));
                    }
                }

                // Pedestrian sequence timings come from the old rows, while crossing speed, walk
                // time and clearance values come from the model. There is no fill step for
                // unmapped pedestrian movements.
                sequence.Sequencemovement_peds.AddRange(
                    from oldsequencemovement in dsOldInput.Tables[Resources.OldDSTable_Sequencemovement].AsEnumerable()
                        .Where(oldsequencemovement => oldsequencemovement.Field<long>("sequenceid") == rowOldSequence.Field<long>("sequenceid"))
                    join temp in pedMovements on oldsequencemovement.Field<long>("movno") equals (long)temp.movno
                    select new Sequencemovement_ped
                    {
                        Movement_ped_origin = temp.movement_ped.Origin,
                        Movement_ped_stage = temp.movement_ped.Stage,
                        Start_loss = (int)oldsequencemovement.Field<long>("startloss"),
                        End_gain = (int)oldsequencemovement.Field<long>("endgain"),
                        Minimum_green_time = (int)oldsequencemovement.Field<long>("mingreen"),
                        Minimum_green_time_user = oldsequencemovement.Field<bool>("mingreenuser"),
                        Maximum_green_time = (int)oldsequencemovement.Field<long>("maxgreen"),
                        Maximum_green_time_user = oldsequencemovement.Field<bool>("maxgreenuser"),
                        Crossing_speed = model.ModelSequenceMovementPed.Crossing_speed,
                        Minimum_walk_time = model.ModelSequenceMovementPed.Minimum_walk_time,
                        Minimum_clearance_time = model.ModelSequenceMovementPed.Minimum_clearance_time,
                        Clearance_time_overlap = model.ModelSequenceMovementPed.Clearance_time_overlap
                    });
            }
        }

        /// <summary>
        /// Rebuilds the opposing-movement matrix. Old opposing rows pair a movno with an
        /// opposingmovno, and both ends are mapped to new objects through the same internalpos
        /// matching as the sequence step. Each mapped vehicle movement then gets one entry for
        /// every mapped vehicle movement and one for every mapped pedestrian movement. Opposing is
        /// set where an old pair exists, and Proportionopposing is 0.
        /// </summary>
        private void ConvertOldOpposingMovements(DataSet dsOldInput, Site site)
        {
            // Old vehicle movements matched to their streams
            var oldVehicleMovements = (from movement in dsOldInput.Tables[Resources.OldDSTable_Movement].AsEnumerable()
                    .Where(movement => !movement.Field<bool>("isped") && !movement.Field<bool>("isdummy"))
                join stream in dsOldInput.Tables[Resources.OldDSTable_Stream].AsEnumerable().Select(stream => stream)
                    on movement.Field<long>("internalpos") equals stream.Field<long>("approach") * 10L + stream.Field<long>("designation")
                select new
                {
                    origin = (int)stream.Field<long>("approach"),
                    turndesignation = (int)movement.Field<long>("designation"),
                    movno = (int)movement.Field<long>("movno")
                }).Distinct();

            // Old pedestrian movements matched to their streams
            var oldPedMovements = (from movement in dsOldInput.Tables[Resources.OldDSTable_Movement].AsEnumerable()
                    .Where(movement => movement.Field<bool>("isped") && !movement.Field<bool>("isdummy"))
                join stream in dsOldInput.Tables[Resources.OldDSTable_Stream].AsEnumerable().Select(stream => stream)
                    on movement.Field<long>("internalpos") equals stream.Field<long>("internalpos")
                select new
                {
                    origin = (int)stream.Field<long>("approach"),
                    stage = stream.Field<bool>("issecondstage") ? 1 : 0,
                    movno = (int)movement.Field<long>("movno")
                }).Distinct();

            // Default movements have no old movno, so they appear neither as opposed nor as
            // opposing entries.
            var vehicleMovements = site.Movement_vehicle_ltrs.Join(oldVehicleMovements,
                newmovement => new { Origin = newmovement.Origin, Turndesignation = newmovement.Turn_designation },
                temp => new { Origin = temp.origin, Turndesignation = temp.turndesignation },
                (newmovement, temp) => new { movement_vehicle_ltr = newmovement, temp.movno });

            var pedMovements = site.Movement_peds.Join(oldPedMovements,
                newmovement => new { Origin = newmovement.Origin, Stage = newmovement.Stage },
                temp => new { Origin = temp.origin, Stage = temp.stage },
                (newmovement, temp) => new { movement_ped = newmovement, temp.movno });

            // Keeps only old opposing rows whose opposed movno is a mapped vehicle movement; the
            // opposing side is resolved next, once against vehicles and once against pedestrians.
            var interimOpposingMovements =
                from oldopposingmovement in dsOldInput.Tables[Resources.OldDSTable_Opposingmovement].AsEnumerable()
                join temp in vehicleMovements on oldopposingmovement.Field<long>("movno") equals (long)temp.movno
                select new
                {
                    opposedmovement_vehicle_ltr = temp.movement_vehicle_ltr,
                    oldopposingmovno = oldopposingmovement.Field<long>("opposingmovno")
                };

            // An opposingmovno that matches no vehicle movement is dropped here, but it may still
            // match a pedestrian movement below.
            var opposingVehicleMovements =
                from interimopposingmovement in interimOpposingMovements
                join temp in vehicleMovements on interimopposingmovement.oldopposingmovno equals (long)temp.movno
                select new
                {
                    interimopposingmovement.opposedmovement_vehicle_ltr,
                    opposingmovement_vehicle_ltr = temp.movement_vehicle_ltr
                };

            var opposingPedMovements =
                from interimopposingmovement in interimOpposingMovements
                join temp in pedMovements on interimopposingmovement.oldopposingmovno equals (long)temp.movno
                select new
                {
                    interimopposingmovement.opposedmovement_vehicle_ltr,
                    opposingmovement_ped = temp.movement_ped
                };

            // Each list covers all mapped vehicle movements, the movement itself included. With 4
            // mapped movements each receives 4 entries, 16 in total, and only those found in the
            // old table are marked Opposing.
            foreach (var vehiclemovement in vehicleMovements)
            {
                var opposingmovements = opposingVehicleMovements.Where(opposingmovement => opposingmovement.opposedmovement_vehicle_ltr == vehiclemovement.movement_vehicle_ltr);
                vehiclemovement.movement_vehicle_ltr.Opposingmovement_vehicles.AddRange(
                    from mov in vehicleMovements
                    join opposingmovement in opposingmovements on mov.movement_vehicle_ltr equals opposingmovement.opposingmovement_vehicle_ltr into tempjoin
                    from subopposingmovement in tempjoin.DefaultIfEmpty()
                    select new Opposingmovement_vehicle
                    {
                        Movement_vehicle_ltr = vehiclemovement.movement_vehicle_ltr,
                        Opposingmovement_vehicle_origin = mov.movement_vehicle_ltr.Origin,
                        Opposingmovement_vehicle_turndesignation = mov.movement_vehicle_ltr.Turn_designation,
                        Opposing = subopposingmovement != null,
                        Proportionopposing = 0f
                    });
            }

            // Likewise, each vehicle movement gets one entry per mapped pedestrian movement: 4
            // vehicle and 2 pedestrian movements give 8 entries.
            foreach (var vehiclemovement in vehicleMovements)
            {
                var opposingmovements = opposingPedMovements.Where(opposingmovement => opposingmovement.opposedmovement_vehicle_ltr == vehiclemovement.movement_vehicle_ltr);
                vehiclemovement.movement_vehicle_ltr.Opposingmovement_peds.AddRange(
                    from mov in pedMovements
                    join opposingmovement in opposingmovements on mov.movement_ped equals opposingmovement.opposingmovement_ped into tempjoin
                    from subopposingmovement in tempjoin.DefaultIfEmpty()
                    select new Opposingmovement_ped
                    {
                        Movement_vehicle_ltr = vehiclemovement.movement_vehicle_ltr,
                        Opposingmovement_ped_origin = mov.movement_ped.Origin,
                        Opposingmovement_ped_stage = mov.movement_ped.Stage,
                        Opposing = subopposingmovement != null,
                        Proportionopposing = 0f
                    });
            }
        }

        /// <summary>
        /// Copies freeway lanes when the old file has any. The site gets one Freeway, oriented by
        /// the siteglobal freewayorientation, holding one Freewaylane per old row with approachlane
        /// stored as Uplane.
        /// </summary>
        private void ConvertOldFreewayData(DataSet dsOldInput, Site site)
        {
            if (dsOldInput.Tables[Resources.OldDSTable_FreewayLane].Rows.Count == 0)
                return;

            Freeway freeway = new Freeway();
            // freewayorientation is unboxed straight to long, so the column must be stored as
            // Int64.
            freeway.Orientation = (int)(long)dsOldInput.Tables[Resources.OldDSTable_SiteGlobal].Rows[0]["freewayorientation"];
            site.Freeways.Add(freeway);
            freeway.Freewaylanes.AddRange(dsOldInput.Tables[Resources.OldDSTable_FreewayLane].AsEnumerable().Select(freewaylane => new Freewaylane
            {
                Uplane = freewaylane.Field<bool>("approachlane"),
                Laneno = (int)freewaylane.Field<long>("laneno"),
                Width = freewaylane.Field<float>("lanewidth"),
                Length = freewaylane.Field<float>("length"),
                Grade = freewaylane.Field<float>("grade"),
                Utilisation = freewaylane.Field<float>("laneutilisation"),
                Utilisation_user = freewaylane.Field<bool>("laneutilisationuser"),
                Basic_saturation_flow = (int)freewaylane.Field<long>("basicsaturationflow")
            }));
        }
    }
}
