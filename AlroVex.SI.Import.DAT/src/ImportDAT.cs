using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data;
using System.Data.Linq;
using AlroVex.SI.Data;
using AlroVex.SI.Resources;
using AlroVex.SI.Import.DAT.Properties;

namespace AlroVex.SI.Import.DAT
{
    using Convert = System.Convert;
    /// <summary>
    /// DAT File Import Class
    /// </summary>
    public static class ImportDAT
    {
        // **********
        // Definition of constant values required for DAT file import process
        // **********
        #region DAT File Constant Values

        #region SITE Array Dimensions and Element Indices

        /// <summary>
        /// Maximum number of lanes for each approach in the SITE array
        /// </summary>
        public const int SITE_MAX_LANES = 9;

        /// <summary>
        /// Maximum number of approaches in the SITE array
        /// </summary>
        public const int SITE_MAX_LEGS = 8;

        #endregion

        #region DAT File Constants - Various Items

        /// <summary>
        /// Character position of first line in DAT file
        /// </summary>
        public const int DAT_LINE_CHAR_0 = 0;

        /// <summary>
        /// Character position of modelid on line type 0
        /// </summary>
        public const int DAT_LINETYPE0_MODEL_CHAR_POS = 10;

        /// <summary>
        /// Character position of intctrl on line type 0
        /// </summary>
        public const int DAT_LINETYPE0_INTCTRL_CHAR_POS = 9;

        /// <summary>
        /// Character position of inttype on line type 0
        /// </summary>
        public const int DAT_LINETYPE0_INTTYPE_CHAR_POS = 5;

        /// <summary>
        /// Line number of first line on DAT file
        /// </summary>
        public const int DAT_LINE_NUM_0 = 0;

        /// <summary>
        /// Line number of second line on DAT file
        /// </summary>
        public const int DAT_LINE_NUM_1 = 1;

        #endregion

        #region DAT Model ID Values

        /// <summary>
        /// DAT modelid value for Standard Left calibration model
        /// </summary>
        public const int DAT_MODELID_STANDARD_LEFT = 1;

        /// <summary>
        /// DAT modelid value for Queensland calibration model
        /// </summary>
        public const int DAT_MODELID_QUEENSLAND = 4;

        /// <summary>
        /// DAT modelid value for Standard Right calibration model
        /// </summary>
        public const int DAT_MODELID_STANDARD_RIGHT = 30;

        /// <summary>
        /// DAT modelid value for New Zealand calibration model variant
        /// </summary>
        public const int DAT_MODELID_NEWZEALAND = 20;

        /// <summary>
        /// DAT modelid value for USHCM US Customary calibration model variant
        /// </summary>
        public const int DAT_MODELID_USHCM = 11;

        /// <summary>
        /// DAT modelid value for USHCM Metric calibration model variant
        /// </summary>
        public const int DAT_MODELID_USHCMMETRIC = 10;

        #endregion

        #region Drive Rule Text Values

        /// <summary>
        /// DAT text for drive on left rule
        /// </summary>
        public const string DAT_DRIVERULE_LEFT_TEXT = "L";

        #endregion

        #region Various Fields Option Text Values

        /// <summary>
        /// Text that corresponds to selected option
        /// </summary>
        public const string DAT_Y_TEXT = "Y";

        /// <summary>
        /// Text that corresponds to selected option
        /// </summary>
        public const string DAT_N_TEXT = "N";

        /// <summary>
        /// Text for the median field
        /// </summary>
        public const string DAT_MEDIAN_N_TEXT = "N";

        /// <summary>
        /// Text that corresponds to selected option
        /// </summary>
        public const string DAT_COORD_C_TEXT = "C";

        /// <summary>
        /// Text that corresponds to selected option
        /// </summary>
        public const string DAT_V_TEXT = "V";

        /// <summary>
        /// Text that corresponds to selected option
        /// </summary>
        public const string DAT_P_TEXT = "P";

        /// <summary>
        /// Text that corresponds to selected option
        /// </summary>
        public const string DAT_S_TEXT = "S";

        /// <summary>
        /// Text that corresponds to selected option
        /// </summary>
        public const string DAT_DIFF_TEXT = "DIFF";

        /// <summary>
        /// Text that corresponds to selected option
        /// </summary>
        public const string DAT_R_TEXT = "R";

        /// <summary>
        /// Text that corresponds to selected option
        /// </summary>
        public const string DAT_L_TEXT = "L";

        /// <summary>
        /// Text that corresponds to selected option
        /// </summary>
        public const string DAT_T_TEXT = "T";

        /// <summary>
        /// Text that corresponds to selected option
        /// </summary>
        public const string DAT_D_TEXT = "D";

        /// <summary>
        /// Text that corresponds to selected option
        /// </summary>
        public const string DAT_C_TEXT = "C";

        /// <summary>
        /// Text that corresponds to selected option
        /// </summary>
        public const string DAT_E_TEXT = "E";

        /// <summary>
        /// Text that corresponds to selected option
        /// </summary>
        public const string DAT_U_TEXT = "U";

        /// <summary>
        /// Text that corresponds to selected option
        /// </summary>
        public const string DAT_G_TEXT = "G";

        /// <summary>
        /// Text that corresponds to selected option
        /// </summary>
        public const string DAT_A_TEXT = "A";

        /// <summary>
        /// Text that corresponds to selected option
        /// </summary>
        public const string DAT_F_TEXT = "F";

        #endregion

        #region Intersection Type Numeric Items on Line Type 0

        /// <summary>
        /// Inttype meaning for signalised intersection
        /// </summary>
        public const int DAT_INTTYPE_SIGNALISED = 1;

        /// <summary>
        /// Inttype meaning for roundabout intersection
        /// </summary>
        public const int DAT_INTTYPE_ROUNDABOUT = 2;

        /// <summary>
        /// Inttype meaning for stop-sign controlled intersection
        /// </summary>
        public const int DAT_INTTYPE_STOPSIGN = 3;

        /// <summary>
        /// Inttype meaning for give-way sign controlled intersection
        /// </summary>
        public const int DAT_INTTYPE_GIVEWAY = 4;

        #endregion

        #region Lane Type Numeric Items on Line Types A9 and A15

        /// <summary>
        /// Regular (normal) lane
        /// </summary>
        public const int DAT_LANETYPE_NORMAL = 1;

        /// <summary>
        /// Shared through/slip lane (for roundabouts with slip lanes)
        /// </summary>
        public const int DAT_LANETYPE_SHAREDSLIP = 2;

        /// <summary>
        /// Exclusive slip lane (not shared with through movement)
        /// </summary>
        public const int DAT_LANETYPE_EXCLUSIVESLIP = 3;

        /// <summary>
        /// Signalised slip lane (will be signalised to follow signal group timings)
        /// </summary>
        public const int DAT_LANETYPE_SIGNALISEDSLIP = 4;

        /// <summary>
        /// Continuous turn lane (used at freeway intersections)
        /// </summary>
        public const int DAT_LANETYPE_CONTINUOUSTURN = 5;

        /// <summary>
        /// Continuous through lane (used at freeway intersections)
        /// </summary>
        public const int DAT_LANETYPE_CONTINUOUSTHROUGH = 6;

        #endregion

        #region Line Type 0 Intersection Sub-Type Values

        /// <summary>
        /// Text corresponds to Stop-Sign stop all approaches 'A'
        /// </summary>
        public const string DAT_INTSUBTYPE_STOPSIGN_A_TEXT = "A";

        /// <summary>
        /// Text corresponds to Stop-Sign two-way stop 'T'
        /// </summary>
        public const string DAT_INTSUBTYPE_STOPSIGN_T_TEXT = "T";

        /// <summary>
        /// Text corresponds to Give-Way two-way give-way 'T'
        /// </summary>
        public const string DAT_INTSUBTYPE_GIVEWAY_G_TEXT = "T";

        /// <summary>
        /// Text corresponds to Give-Way one-way give-way 'Y'
        /// </summary>
        public const string DAT_INTSUBTYPE_GIVEWAY_Y_TEXT = "Y";

        #endregion

        #region Line Type A2, A3, A9 & A15 Lane Control Type Values

        /// <summary>
        /// Gives way lane control type text
        /// </summary>
        public const string DAT_LANE_CTRLTYPE_Y_TEXT = "Y";

        /// <summary>
        /// Priority lane control type text
        /// </summary>
        /// <remarks>Note, P lane control is also used for freeways</remarks>
        public const string DAT_LANE_CTRLTYPE_P_TEXT = "P";

        #endregion

        #region Line Type A9 Field Values

        /// <summary>
        /// Line type A9 short lane present text value
        /// </summary>
        public const string DAT_SHORTLANE_P_TEXT = "P";

        /// <summary>
        /// Line type A9 short lane stop line present text value
        /// </summary>
        public const string DAT_SHORTLANE_S_TEXT = "S";

        #endregion

        #region Line Type A15 Field Values

        /// <summary>
        /// Line type A15 field7 field F text
        /// </summary>
        public const string DAT_TABLES_F_TEXT = "F";

        /// <summary>
        /// Line type A15 field7 field S text
        /// </summary>
        public const string DAT_TABLES_S_TEXT = "S";

        #endregion

        #region Line Type 22 Field Values

        /// <summary>
        /// Load Project Data file field2 user time method text value
        /// </summary>
        public const string DAT_UNIT_TIME_METH_T_TEXT = "T";

        /// <summary>
        /// Load Project Data file field2 Hong Kong time method text value
        /// </summary>
        public const string DAT_UNIT_TIME_METH_H_TEXT = "H";

        #endregion

        #region Line Type A4 Field Values

        /// <summary>
        /// Approach orientation text for north
        /// </summary>
        public const string DAT_LOCATION_NORTH_STR = "N";

        /// <summary>
        /// Approach orientation text for north-east
        /// </summary>
        public const string DAT_LOCATION_NORTHEAST_STR = "NE";

        /// <summary>
        /// Approach orientation text for east
        /// </summary>
        public const string DAT_LOCATION_EAST_STR = "E";

        /// <summary>
        /// Approach orientation text for south-east
        /// </summary>
        public const string DAT_LOCATION_SOUTHEAST_STR = "SE";

        /// <summary>
        /// Approach orientation text for south
        /// </summary>
        public const string DAT_LOCATION_SOUTH_STR = "S";

        /// <summary>
        /// Approach orientation text for south-west
        /// </summary>
        public const string DAT_LOCATION_SOUTHWEST_STR = "SW";

        /// <summary>
        /// Approach orientation text for west
        /// </summary>
        public const string DAT_LOCATION_WEST_STR = "W";

        /// <summary>
        /// Approach orientation text for north-west
        /// </summary>
        public const string DAT_LOCATION_NORTHWEST_STR = "NW";

        #endregion

        #region Line Type A6 Pedestrian Crossing Type Values

        /// <summary>
        /// Pedestrian crossing 'None' option text
        /// </summary>
        public const string DAT_PED_CROSSING_NONE = "N";

        /// <summary>
        /// Pedestrian crossing 'Full' option text
        /// </summary>
        public const string DAT_PED_CROSSING_FULL = "F";

        /// <summary>
        /// Pedestrian crossing 'Staged' option text
        /// </summary>
        public const string DAT_PED_CROSSING_STAGED = "S";

        #endregion

        #region Line Type A5 Movement Type

        /// <summary>
        /// Normal type
        /// </summary>
        public const string DAT_MOV_TYPE_NORMAL = "N";

        #endregion

        #region DAT Comment Characters

        /// <summary>
        /// MIMEVIA DAT file comment character '['
        /// </summary>
        private const char DAT_COMMENT = '[';

        #endregion

        #region Dummy movement default numbering

        /// <summary>
        /// Default values for dummy movements
        /// </summary>
        /// <remarks>Historical legacy (MIMEVIA 5.1). These values should not really be used anymore.
        /// The value should not clash with any legitimate movement numbers which run from 1 to 64 only.
        /// </remarks>
        public const int DAT_DEFAULT_DUMMY_MOVNO = 91;

        #endregion

        #region MIMEVIA Line Types

        // DAT LINE TYPE CONSTANTS
        private const string DAT_LINETYPE_0 = "0";
        private const string DAT_LINETYPE_1 = "1";
        private const string DAT_LINETYPE_2 = "2";
        private const string DAT_LINETYPE_A1 = "A1";
        private const string DAT_LINETYPE_A2 = "A2";
        private const string DAT_LINETYPE_A3 = "A3";
        private const string DAT_LINETYPE_A4 = "A4";
        private const string DAT_LINETYPE_A5 = "A5";
        private const string DAT_LINETYPE_A6 = "A6";
        private const string DAT_LINETYPE_A8 = "A8";
        private const string DAT_LINETYPE_A9 = "A9";
        private const string DAT_LINETYPE_A14 = "A14";
        private const string DAT_LINETYPE_A15 = "A15";
        private const string DAT_LINETYPE_A16 = "A16";
        private const string DAT_LINETYPE_A21 = "A21";
        private const string DAT_LINETYPE_A22 = "A22";
        private const string DAT_LINETYPE_A23 = "A23";
        private const string DAT_LINETYPE_R1 = "R1";
        private const string DAT_LINETYPE_R2 = "R2";
        private const string DAT_LINETYPE_4 = "4";
        private const string DAT_LINETYPE_5 = "5";
        private const string DAT_LINETYPE_6 = "6";
        private const string DAT_LINETYPE_7 = "7";
        private const string DAT_LINETYPE_11 = "11";
        private const string DAT_LINETYPE_12 = "12";
        private const string DAT_LINETYPE_15 = "15";
        private const string DAT_LINETYPE_20 = "20";
        private const string DAT_LINETYPE_21 = "21";
        private const string DAT_LINETYPE_22 = "22";

        #endregion

        #region General Constants

        
        // GENERIC DAT CHARACTERS
        private const string CHAR_PERIOD = ".";

        // Line layout: item counts and section positions
        private const int LINETYPE_O_ITEMS = 14;
        private const int LINETYPE_1_ITEMS = 14;
        private const int LINETYPE_SECTION_START = 0;
        private const int LINETYPE_SECTION_LENGTH = 5;
        private const int LINETYPE_A2_SECTION_START = 6;
        private const int LINETYPE_A2_SECTION_LENGTH = 25;
        private const int LINETYPE_11_SECTION_START = 50;
        private const int LINETYPE_11_SECTION_LENGTH = 30;

        // All-red time derived from the intergreen time
        private const int ALL_RED_TIME_FLOOR = 4;
        private const float ALL_RED_TIME_FACTOR = 0.5f;
        private const float ALL_RED_TIME_SUB = 0.1f;

        #endregion

        #endregion

        // **********
        // Property procedures for private variables. These will make life so much easier, and cleaner
        // **********
        #region Internal and Temp Data

        /// <summary>
        /// Internal data object to be used to create data for GET clause
        /// </summary>
        private static Data.Site _siteInternal = null;

        /// <summary>
        /// Site model object
        /// </summary>
        private static Model _modelInternal = null;

        /// <summary>
        /// Dictionary for link between peds and movement ids in other arrays
        /// </summary>
        private static Dictionary<string, Data.Movement_ped> _dictionaryImportedPeds = new Dictionary<string, Data.Movement_ped>();

        /// <summary>
        /// Dictionary for link between LTRs and movement ids in other arrays
        /// </summary>
        private static Dictionary<string, List<Data.Movement_vehicle_ltr>> _dictionaryImportedLTRs = new Dictionary<string, List<Data.Movement_vehicle_ltr>>();

        /// <summary>
        /// Temp list of phases
        /// </summary>
        private static List<Data.Phase> _listTempPhases = new List<Data.Phase>();

        // Running movement ids for each phase name
        private static Dictionary<string, List<string>> _dictionaryTempRunningLTRPhaseMovements = new Dictionary<string, List<string>>();
        private static Dictionary<string, List<string>> _dictionaryTempRunningPedPhaseMovements = new Dictionary<string, List<string>>();

        /// <summary>
        /// Intergreen time for phases
        /// </summary>
        private static int _tempIntergreenTime = 0;
       
        private static bool _separateHV=true;

        /// <summary>
        /// Major road (priority) flag for each approach leg
        /// </summary>
        private static bool[] _tempMajorRoadLegFlag = new bool[8];

        #endregion

        // **********
        // Methods for DAT file reading
        // **********
        #region DAT File Reading Methods
        
        #region DAT File Import Entry and Exit Method

        /// <summary>
        /// Imports a DAT file to the MIMEVIA SITE array
        /// </summary>
        /// <param name="datfilename">DAT file name and path</param>
        /// <returns>MIMEVIA SITE array</returns>
        internal static Data.Site ImportSiteFromDAT(string datfilename)
        {
            // The state is static, so imports must not run at the same time. The finally block
            // clears it even when an import fails.
            try
            {
                // clear temp data dictionary
                _dictionaryImportedPeds.Clear();
                _dictionaryImportedLTRs.Clear();
                _listTempPhases.Clear();
                // Initialise the site so that subsequent methods have a parent object to work on.
                _siteInternal = new Data.Site();

                // Set the site name to be the same as the import file
                _siteInternal.Name = Path.GetFileNameWithoutExtension(datfilename);

                // Get site model from the first DAT line
                DATPreReadInfo  datfirstline = GetDATPreReadInfo(datfilename);
                // The first pass finds the model before the main read, so drive rule and units are
                // known before line type 0 creates any site data.
                _modelInternal = GetMatchedModel(datfirstline.Model);

                // Set the site as custom or calibration data depending on the model
                _siteInternal.Isusermodel = _modelInternal.Usermodel;

                // Keep the model signature with the data
                _siteInternal.Modelsignature = _modelInternal.Signature;

                // initialise
                _siteInternal.Driveonleft = _modelInternal.ModelSite.Driveonleft;
                _siteInternal.Units = _modelInternal.ModelSite.Units;
                _siteInternal.Hcm = _modelInternal.ModelSite.Hcm;
                _siteInternal.Nzrule = _modelInternal.ModelSite.Nzrule;

                // add graph serie properties
                _siteInternal.AddNewGraphSeriesProperties();

                // Get data from the DAT file
                ReadDATFile(datfilename);

                // Lane numbering needs to be fixed for SPUI sites
                if (_siteInternal.IsSPUI)
                {
                    // For SPUI's the continuous through lanes must be removed, and lane numbering repaired.
                    foreach (Data.Leg thisLeg in _siteInternal.Legs.Where(i => i.IsFreewayAlignedLeg))
                    {
                        // The list is copied first so that the lanes can be removed while
                        // iterating.
                        foreach (Data.Lane ctLane in thisLeg.SortedApproachLanes.Where(i => i.LaneApproach.IsContinuousThroughLane).ToList())
                        {
                            thisLeg.Lanes.Remove(ctLane);
                        }
                        int laneno = 1;
                        // Lanes are renumbered from 1 with no gaps after the removal.
                        foreach (Data.Lane thefreewaylane in thisLeg.Lanes)
                        {
                            thefreewaylane.Laneno = laneno++;
                        }
                    }
                }

                // Add a new SitePriorityData instance, once all the movements exist
                _siteInternal.AddNewSitePriorityData();

                // Reset priority data
                _siteInternal.ResetPriorityData();

                return _siteInternal;
            }
            finally
            {
                // clear temp data dictionary
                _dictionaryImportedPeds.Clear();
                _dictionaryImportedLTRs.Clear();
                _listTempPhases.Clear();
                _dictionaryTempRunningLTRPhaseMovements.Clear();
                _dictionaryTempRunningPedPhaseMovements.Clear();
            }
        }

        /// <summary>
        /// Reads only the first line of the imported DAT file for initial checks
        /// </summary>
        /// <param name="DATfile">DAT file name including path</param>
        /// <returns>Model, intersection type and control of the line type 0</returns>
        private static DATPreReadInfo GetDATPreReadInfo(string DATfile)
        {
            using (StreamReader Sin = File.OpenText(DATfile))
            {
                int linecounter = DAT_LINE_NUM_0;
                string DATline;
                DATPreReadInfo firstrow;

                // Returns at the first type 0 line found after the two title lines. A file without
                // one throws.
                while ((DATline = Sin.ReadLine()) != null)
                {
                    // Ignore empty lines and lines commented out with '['
                    if (!string.IsNullOrEmpty(DATline) && DATline[DAT_LINE_CHAR_0] != DAT_COMMENT)
                    {
                        // Blank and commented lines are not counted, so the title is taken from
                        // the first two real lines.
                        switch (linecounter)
                        {
                            // Ignore lines 0 and 1, which are the title and note about diff volumes
                            case DAT_LINE_NUM_0:
                                break;
                            case DAT_LINE_NUM_1:
                                break;
                            default:
                                // Line should be type=0, return its values now
                                if (DATline.Substring(0, 5).Trim() == Properties.Resources.DAT_LINETYPE_0)
                                {
                                    // The model id is read from fixed character positions on the
                                    // whole line, not from split items.
                                    firstrow.Model = Convert.ToInt32(DATline.Substring(DAT_LINETYPE0_MODEL_CHAR_POS, 5).Trim());
                                    firstrow.IntType = Convert.ToInt32(DATline.Substring(DAT_LINETYPE0_INTTYPE_CHAR_POS, 4).Trim());
                                    firstrow.IntCtrl = DATline[DAT_LINETYPE0_INTCTRL_CHAR_POS];
                                    return firstrow;
                                }
                                break;
                        }
                    }
                    linecounter += 1;
                }
            }

            throw new Exception();
        }

        /// <summary>
        /// Determines the matching DAT model to be used for the data import
        /// </summary>
        /// <param name="modelid">Model id on DAT line 1</param>
        /// <returns>MIMEVIA Model record for the matched model</returns>
        private static Model GetMatchedModel(int modelid)
        {
            switch (modelid)
            {
                case DAT_MODELID_STANDARD_LEFT:
                case DAT_MODELID_QUEENSLAND:
                    return SIResourceManager.StandardLeftModel;
                case DAT_MODELID_STANDARD_RIGHT:
                    return SIResourceManager.StandardRightModel;
                    
                case DAT_MODELID_NEWZEALAND:
                    return SIResourceManager.NewZealandModel;
                case DAT_MODELID_USHCMMETRIC:
                    return SIResourceManager.USHCMMetricModel;

                case DAT_MODELID_USHCM:
                    return SIResourceManager.USHCMUSUnitsModel;
            }
            // If we reach here, the model is not valid for import
            throw new Exception(string.Format(Properties.Resources.EXCEPTION_INVALID_DAT_MODEL, modelid));
        }

        /// <summary>
        /// Reads all lines of the DAT input file and processes them, skipping empty and commented out lines
        /// </summary>
        /// <param name="DATfile">DAT file name including path</param>
        private static void ReadDATFile(string DATfile)
        {
            using (StreamReader Sin = File.OpenText(DATfile))
            {
                int lineCounter = DAT_LINE_NUM_0;
                string DATline;

                while ((DATline = Sin.ReadLine()) != null)
                {
                    // Ignore empty lines and lines commented out with '['
                    if (!string.IsNullOrEmpty(DATline) && DATline[DAT_LINE_CHAR_0] != DAT_COMMENT)
                    {
                        switch (lineCounter)
                        {
                            case DAT_LINE_NUM_0:
                                // first 80 characters only
                                _siteInternal.Title = (DATline.Length > 80) ? DATline.Substring(0, 80) : DATline;
                                break;
                            case DAT_LINE_NUM_1:
                                // concatenate lines 0 and 1, using first 80 characters of line 1
                                _siteInternal.Title = string.Concat(_siteInternal.Title, Environment.NewLine, (DATline.Length > 80) ? DATline.Substring(0, 80) : DATline);
                                    break;
                            default:
                                // Process the line
                                ProcessLine(DATline);
                                break;
                        }
                    }

                    lineCounter += 1;
                }
            }
        }

        #endregion

        #region DAT File Line Processing Methods

        /// <summary>
        /// Splits a single DAT line into a string[] array of data required for subsequent processing
        /// </summary>
        /// <param name="lineType">DAT line type</param>
        /// <param name="DATLine">One line of data from the DAT file</param>
        /// <returns>String array containing the data</returns>
        private static string[] SplitLine(string lineType, string DATLine)
        {
            // First split the data line up into items. Could use the "split" function but
            // it creates arrays of the same size, even if different line types have different numbers of items.
            // Items always comprise 5 characters.
            int i = 0;
            // Every item is 5 characters wide, so the item count rounds up: a 23-character line
            // gives 5 items and is padded with 2 spaces to 25.
            int items = (int)Math.Ceiling((double)DATLine.Length / 5);

            // Ensure that the items in DATline comprise an integral mulitiple of 5 characters long
            if (DATLine.Length < items * 5)
            {
                int numspaces = (items * 5) - DATLine.Length;
                for (i = 0; i < numspaces; i++)
                {
                    // Append a space to the end of the DAT string
                    DATLine += ' ';
                }
            }

            // Now split the DAT line into 5-char items
            string[] singleItem = new string[items];
            // Consumes the padded line 5 characters at a time. This only ends because the padding
            // above makes the length an exact multiple of 5.
            for (i = 0; DATLine.Length > 0; DATLine = DATLine.Remove(DAT_LINE_CHAR_0, 5))
            {
                singleItem[i++] = DATLine.Substring(DAT_LINE_CHAR_0, 5);
            }

            // Because some DAT lines have some items which comprise more than 5 characters,
            // another step is required to extract the correct number of characters from the singleItem array
            // and restructure to a formatted string.
            // Process of A2 lines - the approach name spans 5 items
            // Process of 11 lines - the remainder of the line is one item
            // Process of 12 and 4 lines - the first item holds two values
            switch (lineType)
            {
                case DAT_LINETYPE_A2:
                    string[] a2tabledata = new string[11];
                    a2tabledata[0] = singleItem[0].Trim();
                    // The A2 approach name takes items 1 to 5 (25 characters) and is joined into
                    // one field. The following items 6 to 14 are shifted down to slots 2 to 10,
                    // giving exactly 11 fields. ReadLineTypeA2 checks for that count.
                    a2tabledata[1] = (singleItem[1] + singleItem[2] + singleItem[3] + singleItem[4] + singleItem[5]).Trim();
                    i = 6;
                    for (i = 6; i <= 14; i++)
                    {
                        a2tabledata[i - 4] = singleItem[i].Trim();
                    }
                    return a2tabledata;
                case DAT_LINETYPE_11:
                    string[] a11tabledata = new string[10];
                    // The first 9 items of a type 11 line are kept as they are, and everything
                    // after them is joined into field 9.
                    for (i = 0; i < 9; i++)
                    {
                        a11tabledata[i] = singleItem[i].Trim();
                    }
                    for (i = 9; i < singleItem.Length; i++)
                    {
                        a11tabledata[9] = a11tabledata[9] + singleItem[i];
                    }
                    a11tabledata[9] = a11tabledata[9].Trim();
                    return a11tabledata;
                case DAT_LINETYPE_12:
                    string[] a12tabledata = new string[16];
                    // The first character of item 0 is a movement type letter and the rest of item
                    // 0 is the movement number. The remaining items are shifted up one slot, so a
                    // full 15-item line fills all 16 slots.
                    a12tabledata[0] = singleItem[0][0].ToString();
                    a12tabledata[1] = singleItem[0].Substring(1).Trim();
                    for (i = 1; i < singleItem.Length; i++)
                    {
                        a12tabledata[i + 1] = singleItem[i].Trim();
                    }
                    return a12tabledata;
                case DAT_LINETYPE_4:
                    string[] a4tabledata = new string[16];
                    // A blank first character means no type letter was given. Type N is used so
                    // that later checks against C, U, P and D still work.
                    if (singleItem[0][0] == ' ')
                    {
                        // No movement type given, assume normal
                        a4tabledata[0] = DAT_N_TEXT;
                        a4tabledata[1] = singleItem[0].Trim();
                    }
                    else
                    {
                        a4tabledata[0] = singleItem[0][0].ToString();
                        a4tabledata[1] = singleItem[0].Substring(1).Trim();
                    }
                    for (i = 1; i < singleItem.Length; i++)
                    {
                        a4tabledata[i + 1] = singleItem[i].Trim();
                    }
                    return a4tabledata;
                default:
                    // Just trim the items
                    for (i = 0; i < singleItem.Length; i++)
                    {
                        singleItem[i] = singleItem[i].Trim();
                    }
                    return singleItem;
            }
        }

        /// <summary>
        /// Processes a single line from the DAT file
        /// </summary>
        /// <param name="DATLine">DAT file line data</param>
        private static void ProcessLine(string DATLine)
        {
            // get line type
            string LineType = DATLine.Substring(0, 5).Trim();

            // Break out the line into individual items
            try
            {
                // The 5-character line type prefix is removed before splitting, so item 0 is the
                // first data field.
                string[] items = SplitLine(LineType, DATLine.Remove(0, 5));

                switch (LineType)
                {
                    // InitialiseFixedModelData runs right after line type 0, because the site type
                    // is set there.
                    case DAT_LINETYPE_0:
                        ReadLineType0(items);

                        // Intialise some variables for adding data
                        _siteInternal.InitialiseFixedModelData();

                        break;
                    case DAT_LINETYPE_1:
                        ReadLineType1(items);
                        break;
                    case DAT_LINETYPE_A1:
                        ReadLineTypeA1(items);
                        break;
                    case DAT_LINETYPE_A2:
                        ReadLineTypeA2(items);
                        break;
                    case DAT_LINETYPE_A3:
                        ReadLineTypeA3(items);
                        break;
                    case DAT_LINETYPE_A4:
                        ReadLineTypeA4(items);
                        break;
                    case DAT_LINETYPE_A5:
                        ReadLineTypeA5(items);
                        break;
                    case DAT_LINETYPE_A6:
                        ReadLineTypeA6(items);
                        break;
                    case DAT_LINETYPE_A8:
                        ReadLineTypeA8(items);
                        break;
                    case DAT_LINETYPE_A9:
                        ReadLineTypeA9(items);
                        break;
                    case DAT_LINETYPE_A14:
                        ReadLineTypeA14(items);
                        break;
                    case DAT_LINETYPE_A15:
                        ReadLineTypeA15(items);
                        break;
                    case DAT_LINETYPE_A16:
                        ReadLineTypeA16(items);
                        break;

                    case DAT_LINETYPE_A21:
                        ReadLineTypeA21(items);
                        break;
                    case DAT_LINETYPE_A22:
                        ReadLineTypeA22(items);
                        break;
                    case DAT_LINETYPE_A23:
                        ReadLineTypeA23(items);
                        break;
                    case DAT_LINETYPE_R1:
                        ReadLineTypeR1(items);
                        break;
                    case DAT_LINETYPE_R2:
                        ReadLineTypeR2(items);
                        break;
                    case DAT_LINETYPE_4:
                        ReadLineType4(items);
                        break;
                    case DAT_LINETYPE_5:
                        ReadLineType5(items);
                        break;
                    case DAT_LINETYPE_7:
                        ReadLineType7(items);
                        break;
                    case DAT_LINETYPE_15:
                        ReadLineType15(items);
                        break;
                    case DAT_LINETYPE_20:
                        ReadLineType20(items);
                        break;
                    case DAT_LINETYPE_21:
                        ReadLineType21(items);
                        break;
                    case DAT_LINETYPE_22:
                        ReadLineType22(items);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with the full DAT line, so the message identifies which
                // line failed.
                throw new Exception(string.Format("DAT Import Error, {0}. Line = {1}", ex.Message, DATLine));
            }

        }

        /// <summary>
        /// Classifies the turn type and radius data of line type 5
        /// </summary>
        /// <param name="lt5Data">Line type 5 item</param>
        /// <param name="TurnType">Resulting turn type</param>
        /// <param name="TurnRadius">Resulting turn radius</param>
        private static void ClassifySatfTurnTypeData(string lt5Data, ref int TurnType, ref float TurnRadius)
        {
            // A period or 0 means a normal turn. 1 means restricted, 5 to 49 is a radius, and 50
            // to 1600 is also treated as normal. Values 2 to 4 and anything outside these ranges
            // fail the import.
            if (lt5Data == CHAR_PERIOD)
            {
                TurnType = 0;
                TurnRadius = 0f;
                return;
            }

            int value = Convert.ToInt32(lt5Data);
            if (value == 0)
            {
                // Normal turn
                TurnType = 0;
                TurnRadius = 0f;
                return;
            }
            if (value == 1)
            {
                // Restricted turn
                TurnType = 1;
                TurnRadius = 0f;
                return;
            }
            if (value >= 5 && value <= 49)
            {
                // Turn radius given
                TurnType = 2;
                TurnRadius = Convert.ToSingle(value);
                return;
            }
            if (value >= 50 && value <= 1600)
            {
                TurnType = 0;
                TurnRadius = 0f;
                return;
            }
            throw new Exception();
        }

        #endregion

        #region MIMEVIA Line Type Import Routines

        //line type 0
        private static void ReadLineType0(string[] items)
        {
            char i;

            // Site type digit and control type letter
            i = items[0][0];
            // Item 0 of line type 0 holds the intersection type digit followed by the control
            // letter.
            int sidsim_linetype = Convert.ToInt32(i.ToString());
            char intctrl = items[0][1];
            switch (sidsim_linetype)
            {
                case 1:
                    _siteInternal.Sitecontroltype = (int)enumSISiteControlTypes.Signalised;
                    _siteInternal.Site_signaliseds.Add(new Site_signalised(_modelInternal.ModelSignalised));
                    switch (intctrl)
                    {
                        case 'F':
                        case 'P':
                            _siteInternal.Sitetype = (int)Site.Sitetypes.Signalised_TwoWay;
                            _siteInternal.SiteSignalised.Controltype = (int)Site_signalised.Controltypes.Fixed;
                            break;
                        case 'A':
                            _siteInternal.Sitetype = (int)Site.Sitetypes.Signalised_TwoWay;
                            _siteInternal.SiteSignalised.Controltype = (int)Site_signalised.Controltypes.Actuated;
                            break;
                        default:
                            throw new Exception();
                    }

                    // Single point urban interchange
                    if (items[6][0] == '7')
                    {
                        _siteInternal.Sitetype = (int)Site.Sitetypes.Signalised_SPUI;
                    }
                    break;
                case 2:
                    _siteInternal.Sitetype = (int)Site.Sitetypes.RoundaboutTwoWay;
                    _siteInternal.Sitecontroltype = (int)enumSISiteControlTypes.Roundabout;
                    break;
                case 3:
                    char t = intctrl;
                    switch (t)
                    {
                        case 'A':
                            _siteInternal.Sitetype = (int) Site.Sitetypes.StopSign_AllWayStop;
                            _siteInternal.Sitecontroltype = (int)enumSISiteControlTypes.AllWayStopSign;
                            break;
                        case 'T':
                            _siteInternal.Sitetype = (int)Site.Sitetypes.StopSign_TwoWayStop;
                            // Two-way stop sites use the give-way control type. Stop versus
                            // give-way is set later, per movement, in line type 15.
                            _siteInternal.Sitecontroltype = (int)enumSISiteControlTypes.GiveWaySign;
                            break;
                        default:
                            throw new Exception();
                    }

                    break;
                case 4:
                    _siteInternal.Sitetype = (int)Site.Sitetypes.GiveWay_TwoWayGive;
                    _siteInternal.Sitecontroltype = (int)enumSISiteControlTypes.GiveWaySign;
                    break;
                default:
                    throw new Exception();
            }

            // Handle the freeway intersection also
            if (Convert.ToInt32(items[6].Substring(0, 1)) == 3)
            {
                _siteInternal.Sitetype = (int)Site.Sitetypes.FreewayTwoWay;
                _siteInternal.Sitecontroltype = (int)enumSISiteControlTypes.Signalised;
                Data.Freeway thefreeway = new Freeway();
                thefreeway.Orientation = (int)System.Enum.Parse(typeof(DATMajorRoadDirection), items[6].Substring(1, 2), true);

                _siteInternal.Freeways.Add(thefreeway);
            }
        }

        // line type 1
        private static void ReadLineType1(string[] items)
        {
            _siteInternal.Unittimeforvolumes = Convert.ToInt32(items[10]);
            // temp var required for subsequent line types
            _siteInternal.Peakflowperiod = Convert.ToInt32(items[7]);
            // The intergreen is kept for phase creation in A14, so line type 1 must come before
            // any A14 line. A period means no value, which gives 0.
            _tempIntergreenTime = items[5] == CHAR_PERIOD ? 0 : Convert.ToInt32(items[5]);
            // Heavy vehicle volumes given separately
            _separateHV = items[9] == DAT_S_TEXT;
        }

        // line type 4 - Movements Details Stage 2
        private static void ReadLineType4(string[] items)
        {
            // Line type 4 has 16 fields after SplitLine separates the type letter from the
            // movement number.
            if (items.Length != 16)
            {
                throw new Exception();
            }

            // First handle peds
            if (items[0] == DAT_P_TEXT)
            {
                // Ped numbers not seen on an A4 line raise KeyNotFoundException, which ProcessLine
                // wraps with the offending line.
                Data.Movement_ped movped = _dictionaryImportedPeds[items[1]];
                foreach (Data.Sequence thisSequence in _siteInternal.Sequences)
                {
                    // Each sequence must already contain this movement, so A15 lines have to come
                    // before line type 4.
                    Data.Sequencemovement_ped seqmovped = thisSequence.Sequencemovement_peds.FirstOrDefault(i => i.Movement_ped.Movement_id == movped.Movement_id);
                    if (seqmovped == null)
                    {
                        throw new Exception("Invalid sequence movement");
                    }
                    seqmovped.Start_loss = Convert.ToInt32(items[5]);
                    // N means no maximum green and is stored as 0.
                    seqmovped.Maximum_green_time = items[8] == DAT_N_TEXT ? 0 : Convert.ToInt32(items[8]);
                }
            }
            else if (items[0] != DAT_D_TEXT)
            {
                // Handle all vehicle movements
                foreach (Data.Movement_vehicle_ltr currDATLTR in _dictionaryImportedLTRs[items[1]])
                {
                    Data.Movement_vehicle_ltr mov = currDATLTR;

                    // Ovveride movement type
                    if (items[0] == DAT_C_TEXT)
                    {
                        mov.Type = (int)Data.Movement.Types.Critical;
                    }
                    else if (items[0] == DAT_U_TEXT)
                    {
                        mov.Type = (int)Data.Movement.Types.Uncontrolled;
                    }
                    else if (_siteInternal.Sitecontroltype == (int)enumSISiteControlTypes.GiveWaySign || _siteInternal.Sitecontroltype == (int)enumSISiteControlTypes.Roundabout)
                    {
                        // At give-way and roundabout sites, a movement on a continuous lane
                        // becomes Critical. A movement on a slip lane becomes Uncontrolled, unless
                        // C or U was given explicitly.
                        if (mov.MappedApproachLanes.Count(i => i.LaneApproach.IsContinuousThroughLane || i.LaneApproach.IsContinuousTurnLane) > 0)
                        {
                            mov.Type = (int)Data.Movement.Types.Critical;
                        }
                        else if (mov.MappedApproachLanes.Count(i => i.LaneApproach.IsSlipLane || i.LaneApproach.IsSignalisedSlipLane) > 0)
                        {
                            mov.Type = (int)Data.Movement.Types.Uncontrolled;
                        }
                    }
                    // A period in the sequence data skips the sequence data for the current
                    // movement only. Remaining LTR movements for this movement number still run.
                    if (items[2] == CHAR_PERIOD)
                    {
                        // There is no sequence movement data
                        continue;
                    }

                    foreach (Data.Sequence thisSequence in _siteInternal.Sequences)
                    {
                        Data.Sequencemovement_vehicle seqmovltr = thisSequence.Sequencemovement_vehicles.FirstOrDefault(i => i.Movement_vehicle_ltr.Movement_id == mov.Movement_id);

                        // If this fails, must cancel import.
                        if (seqmovltr == null)
                        {
                            throw new Exception("Invalid sequence movement");
                        }
                        seqmovltr.Start_loss = Convert.ToInt32(items[5]);
                        seqmovltr.End_gain = Convert.ToInt32(items[6]);
                        // A period minimum green keeps the model default and records that the user
                        // did not set it.
                        seqmovltr.Minimum_green_time_user = items[7] != CHAR_PERIOD;
                        seqmovltr.Maximum_green_time = items[8] == DAT_N_TEXT ? 0 : Convert.ToInt32(items[8]);
                        if (items[7] != CHAR_PERIOD)
                        {
                            seqmovltr.Minimum_green_time = Convert.ToInt32(items[7]);
                        }
                    }
                }
            }

        }

        // line type 5 - Movements Details Stage 3
        private static void ReadLineType5(string[] items)
        {
            int turnType;
            float turnRadius;
            if (items.Length != 15)
            {
                throw new Exception();
            }

            if (_dictionaryImportedLTRs.ContainsKey(items[0]))
            {
                // Current movement is a LTR for vehicles
                foreach (Data.Movement_vehicle_ltr thisMovLTR in _dictionaryImportedLTRs[items[0]])
                {
                    switch ((enumSISiteControlTypes) _siteInternal.Sitecontroltype)
                    {
                        case enumSISiteControlTypes.Signalised:
                            // Practical degree of saturation is given in the file as a percentage.
                            // Example: 90 becomes 0.9.
                            thisMovLTR.MovementVehicleLTRSignalised.Practical_degree_of_saturation = (Convert.ToSingle(items[4]) / 100f);
                            turnType = 0;
                            turnRadius = 0f;

                            // Only left and right turns use turn type data. Left reads item 7 and
                            // right reads item 8. Through movements are left at their defaults.
                            if (thisMovLTR.Turn_designation == (int)Movement.TurnDesignations.Left)
                            {
                                ClassifySatfTurnTypeData(items[7], ref turnType, ref turnRadius);
                                thisMovLTR.MovementVehicleLTRSignalised.Turn_type = turnType;
                                thisMovLTR.MovementVehicleLTRSignalised.Turn_radius = turnRadius;
                            }
                            else if (thisMovLTR.Turn_designation == (int)Movement.TurnDesignations.Right)
                            {
                                ClassifySatfTurnTypeData(items[8], ref turnType, ref turnRadius);
                                thisMovLTR.MovementVehicleLTRSignalised.Turn_type = turnType;
                                thisMovLTR.MovementVehicleLTRSignalised.Turn_radius = turnRadius;
                            }
                            break;
                        case enumSISiteControlTypes.Roundabout:
                            thisMovLTR.MovementVehicleLTRRoundabout.Practical_degree_of_saturation = (Convert.ToSingle(items[4]) / 100f);
                            break;
                        case enumSISiteControlTypes.GiveWaySign:
                            thisMovLTR.MovementVehicleLTRSigncontrolled.Practical_degree_of_saturation = (Convert.ToSingle(items[4]) / 100f);
                            break;
                        case enumSISiteControlTypes.AllWayStopSign:
                            thisMovLTR.MovementVehicleLTRAWSC.Practical_degree_of_saturation = (Convert.ToSingle(items[4]) / 100f);
                            break;
                    }
                }
            }
            else if (_dictionaryImportedPeds.ContainsKey(items[0]))
            {
                // Current movement is a pedestrian
                Data.Movement_ped movPED = _dictionaryImportedPeds[items[0]];
                movPED.Saturation_flow = items[2] == CHAR_PERIOD ? 0 : Convert.ToInt32(items[2]);
                movPED.Practical_degree_of_saturation = (Convert.ToSingle(items[4]) / 100f);
            }
        }

        // line type 6 - Movement Ratio by Seq Phases
        // e.g. 6         640 0.200      N     0     0P601     0
        // Data is not imported
        private static void ReadLineType6(string[] items)
        {
        }

        // line type 7 - Lane Turn Flags and Performance Measure Threshold
        private static void ReadLineType7(string[] items)
        {
            Data.Movement_vehicle_ltr movLTR;
            // dependent on control type
            if (items.Length != 6)
            {
                throw new Exception();
            }

            if (!_dictionaryImportedLTRs.ContainsKey(items[0]))
            {
                throw new Exception();
            }


            // Any parse error on a type 7 line is swallowed here. Movements already updated keep
            // their new values, and the rest keep their defaults.
            try
            {
                foreach (Data.Movement_vehicle_ltr item in _dictionaryImportedLTRs[items[0]])
                {
                    movLTR = item;
                    // Critical movements keep their model gap values.
                    if (movLTR.Type != (int)Movement.Types.Critical)
                    {
                        switch ((enumSISiteControlTypes) _siteInternal.Sitecontroltype)
                        {
                            case enumSISiteControlTypes.AllWayStopSign:
                                // Data is not used for this control type
                                break;
                            case enumSISiteControlTypes.Signalised:
                                // V keeps the model value. Otherwise gaps and headways are stored
                                // in tenths of a second, so 45 becomes 4.5.
                                movLTR.MovementVehicleLTRSignalised.Critical_gap = (items[2] == DAT_V_TEXT) ? movLTR.MovementVehicleLTRSignalised.Critical_gap : (Convert.ToSingle(items[2]) / 10f);
                                movLTR.MovementVehicleLTRSignalised.Followup_headway = (items[3] == DAT_V_TEXT) ? movLTR.MovementVehicleLTRSignalised.Followup_headway : (Convert.ToSingle(items[3]) / 10f);
                                movLTR.MovementVehicleLTRSignalised.End_departures = Convert.ToSingle(items[4]) / 10f;
                                movLTR.MovementVehicleLTRSignalised.Exit_flow = items[5] == CHAR_PERIOD ? movLTR.MovementVehicleLTRSignalised.Exit_flow : Convert.ToInt32(items[5]);
                                break;
                            case enumSISiteControlTypes.Roundabout:
                                movLTR.MovementVehicleLTRRoundabout.Critical_gap = (items[2] == DAT_V_TEXT) ? movLTR.MovementVehicleLTRRoundabout.Critical_gap : (Convert.ToSingle(items[2]) / 10f);
                                movLTR.MovementVehicleLTRRoundabout.Followup_headway = (items[3] == DAT_V_TEXT) ? movLTR.MovementVehicleLTRRoundabout.Followup_headway : (Convert.ToSingle(items[3]) / 10f);
                                movLTR.MovementVehicleLTRRoundabout.Minimum_departures = Convert.ToSingle(items[4]) / 10f;
                                movLTR.MovementVehicleLTRRoundabout.Exit_flow = items[5] == CHAR_PERIOD ? movLTR.MovementVehicleLTRRoundabout.Exit_flow : Convert.ToInt32(items[5]);
                                break;
                            case enumSISiteControlTypes.GiveWaySign:
                                movLTR.MovementVehicleLTRSigncontrolled.Critical_gap = (items[2] == DAT_V_TEXT) ? movLTR.MovementVehicleLTRSigncontrolled.Critical_gap : (Convert.ToSingle(items[2]) / 10f);
                                movLTR.MovementVehicleLTRSigncontrolled.Followup_headway = (items[3] == DAT_V_TEXT) ? movLTR.MovementVehicleLTRSigncontrolled.Followup_headway : (Convert.ToSingle(items[3]) / 10f);
                                movLTR.MovementVehicleLTRSigncontrolled.Minimum_departures = Convert.ToSingle(items[4]) / 10f;
                                movLTR.MovementVehicleLTRSigncontrolled.Exit_flow = items[5] == CHAR_PERIOD ? movLTR.MovementVehicleLTRSigncontrolled.Exit_flow : Convert.ToInt32(items[5]);
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        // line type A1 NewPage
        private static void ReadLineTypeA1(string[] items)
        {
            if (items.Length != 13)
            {
                throw new Exception();
            }
            else
            {
                _siteInternal.Intersectionid = items[0];
            }
        }

        // line type A2 Approach Details
        private static void ReadLineTypeA2(string[] items)
        {
            Data.Leg theApproachLeg;
            int numLanes; // How many lanes to create for this approach.

            if (items.Length != 11)
            {
                throw new Exception();
            }

            // Try and get the Approach leg object, if it's null then make a new one
            theApproachLeg = _siteInternal.Legs.FirstOrDefault(i => i.Orientation == (int)System.Enum.Parse(typeof(enumApproachCompassNumbering), items[0], true));
            if (theApproachLeg == null)
            {
                theApproachLeg = new Data.Leg(_modelInternal.ModelLeg, _siteInternal.Sitecontroltype);
                theApproachLeg.Orientation = (int)System.Enum.Parse(typeof(enumApproachCompassNumbering), items[0], true);
                _siteInternal.Legs.Add(theApproachLeg);
            }
            theApproachLeg.Name = items[1];
            theApproachLeg.Has_median = !(items[4] == DAT_N_TEXT || items[4] == CHAR_PERIOD);
            float v = (items[4] == DAT_N_TEXT || items[4] == CHAR_PERIOD) ? 0f : Convert.ToSingle(items[4]);
            // Metric widths are stored in the file in hundredths. Example: 350 becomes 3.5. Other
            // unit systems keep the raw value.
            theApproachLeg.Median_width = _siteInternal.Units == (int)Site.UnitsTypes.Metric ?  v / 100f : v;
            numLanes = Convert.ToInt32(items[2]);
            int numTaperLanes = Convert.ToInt32(items[3]);
            // Add approach and exit lanes
            if (_siteInternal.Driveonleft)
            {
                for (int i = 1; i <= numLanes; i++)
                {
                    theApproachLeg.Lanes.Add(new Data.Lane(_modelInternal.ModelLane, true, i, _siteInternal.Sitecontroltype));
                }
                for (int i = 1; i <= numTaperLanes; i++)
                {
                    theApproachLeg.Lanes.Add(new Data.Lane(_modelInternal.ModelLane, false, (i + numLanes), _siteInternal.Sitecontroltype));
                }
            }
            else
            {
                for (int i = 1; i <= numTaperLanes; i++)
                {
                    theApproachLeg.Lanes.Add(new Data.Lane(_modelInternal.ModelLane, false, i, _siteInternal.Sitecontroltype));
                }
                for (int i = 1; i <= numLanes; i++)
                {
                    theApproachLeg.Lanes.Add(new Data.Lane(_modelInternal.ModelLane, true, (i + numTaperLanes), _siteInternal.Sitecontroltype));
                }
            }
            // Need to store the priority flags for later line types.
            _tempMajorRoadLegFlag[theApproachLeg.Orientation] = items[6] == DAT_P_TEXT;
        }

        // line type A3 Grade Details
        private static void ReadLineTypeA3(string[] items)
        {
            if (items.Length != 11)
            {
                throw new Exception();
            }

            // Get the approach leg object
            Data.Leg theApproachLeg = _siteInternal.Legs.FirstOrDefault(i => i.Orientation == (int)System.Enum.Parse(typeof(enumApproachCompassNumbering), items[0], true));
            if (theApproachLeg == null)
            {
                throw new Exception();
            }

            foreach(Data.Lane theApproachLane in theApproachLeg.Lanes)
            {
                // Assume vertical grade
                float value = Convert.ToSingle(items[2]);
                // Exit lanes get the negated grade, because traffic on them travels in the
                // opposite direction.
                theApproachLane.Grade = theApproachLane.Approachlane ? value : -value;
            }
        }

        // line type A4 Lane Approach Details
        private static void ReadLineTypeA4(string[] items)
        {
            if (items.Length != 15)
            {
                throw new Exception();
            }
            int origin = (int)System.Enum.Parse(typeof(enumApproachCompassNumbering), items[0], true);
            // Up to four destination groups of three fields each start at items 1, 4, 7 and 10.
            // They are read as destination, turn and movement number. The first group with a
            // period in its destination or turn ends the scan.
            for (int i = 1; i <= 10; i += 3)
            {
                Data.Movement_vehicle_od thisvehmovod;
                Data.Movement_vehicle_ltr thevehmovltr;
                if (items[i] == CHAR_PERIOD || (items[i + 1] == CHAR_PERIOD))
                {
                    break;
                }

                int destination = (int)System.Enum.Parse(typeof(enumApproachCompassNumbering), items[i], true);
                int turndesignation = (int)System.Enum.Parse(typeof(DATAllTurns), items[i + 1], true);
                // A period in the movement-number field marks the OD movement as not existing.
                bool exists = (items[i + 2] == CHAR_PERIOD);

                if (_siteInternal.IsPedCrossing && origin == destination)
                {
                    break;
                }

                // Add this to the OD matrix
                thisvehmovod = _siteInternal.Movement_vehicle_ods.FirstOrDefault(mov => mov.Origin == origin && mov.Destination == destination);
                if (thisvehmovod == null)
                {
                    thisvehmovod = new Data.Movement_vehicle_od(_modelInternal.ModelMovementVehicleOD, origin, destination);
                    thisvehmovod.Exists = !(exists);
                    thisvehmovod.Turndesignation = turndesignation;
                    _siteInternal.Movement_vehicle_ods.Add(thisvehmovod);
                }
                else
                {
                    // The same origin and destination pair appearing twice stops the import.
                    throw new Exception();
                }


                // Several OD destinations with the same origin and turn share one LTR movement.
                // Only the first occurrence registers a DAT movement number in the dictionary.
                thevehmovltr = _siteInternal.Movement_vehicle_ltrs.FirstOrDefault(mov => mov.Origin == origin && mov.Turn_designation == turndesignation);
                if (thevehmovltr == null)
                {
                    thevehmovltr = new Data.Movement_vehicle_ltr(_modelInternal.ModelMovementVehicleLTR, origin, turndesignation, 0, _siteInternal.Sitecontroltype, 1);

                    // Keep the DAT movement number to link later lines to this movement
                    string movement_phase = items[i + 2];
                    if (movement_phase != CHAR_PERIOD)
                    {
                        // One DAT movement number can map to several LTR movements. Later line
                        // types apply their data to every movement in the list.
                        if (!_dictionaryImportedLTRs.ContainsKey(movement_phase))
                        {
                            _dictionaryImportedLTRs.Add(movement_phase, new List<Data.Movement_vehicle_ltr>());
                        }
                        _dictionaryImportedLTRs[movement_phase].Add(thevehmovltr);
                    }

                    thevehmovltr.Movement_id = _modelInternal.GetVehicleMovementID(origin, turndesignation);
                    _siteInternal.Movement_vehicle_ltrs.Add(thevehmovltr);
                }
            }

            // Pedestrian movements only for signals and roundabouts
            if (_siteInternal.IsSignals || _siteInternal.IsRoundaboutVariant)
            {
                // At a pedestrian crossing with no ped movement numbers, the leg gets no ped
                // movements at all.
                if (_siteInternal.IsPedCrossing && items[13] == CHAR_PERIOD && items[14] == CHAR_PERIOD)
                {
                    return;
                }

                // Stage 0 and stage 1 ped movements are always created in pairs. Each one is
                // marked as existing only where its number column is not a period.
                Data.Movement_ped thePedMovement0 = new Data.Movement_ped(_modelInternal.ModelMovementPed, origin, 0, items[13] != CHAR_PERIOD, _siteInternal.Sitecontroltype);
                Data.Movement_ped thePedMovement1 = new Data.Movement_ped(_modelInternal.ModelMovementPed, origin, 1, items[14] != CHAR_PERIOD, _siteInternal.Sitecontroltype);

                _siteInternal.Movement_peds.Add(thePedMovement0);
                _siteInternal.Movement_peds.Add(thePedMovement1);

                // Store references to peds for later use
                if (items[13] != CHAR_PERIOD)
                {
                    // A duplicate ped movement number throws here, because Dictionary.Add rejects
                    // repeated keys.
                    _dictionaryImportedPeds.Add(items[13], thePedMovement0);
                }
                if (items[14] != CHAR_PERIOD)
                {
                    _dictionaryImportedPeds.Add(items[14], thePedMovement1);
                }
            }
        }

        // line type A5 Movement Flows
        private static void ReadLineTypeA5(string[] items)
        {
            if (items.Length != 10)
            {
                throw new Exception();
            }

            for (int j = 2; j <= 9; j++)
            {
                if (items[j] != CHAR_PERIOD)
                {
                    int origin = (int)System.Enum.Parse(typeof(enumApproachCompassNumbering), items[1], true);
                    // Columns 2 to 9 map to destinations 0 to 7 in the same compass order as
                    // enumApproachCompassNumbering. An OD pair must already exist from an A4 line,
                    // or the import fails.
                    int destination = j - 2;
                    Data.Movement_vehicle_od theODMovement = _siteInternal.Movement_vehicle_ods.FirstOrDefault(mov => mov.Origin == origin && mov.Destination == destination);
                    if (theODMovement == null)
                    {
                        throw new Exception();
                    }
                    else
                    {
                        float value = Convert.ToSingle(items[j]);
                        switch (items[0])
                        {
                            case "TOT":
                                theODMovement.Volume_light = value;
                                break;
                            case "LV":
                                theODMovement.Volume_light = value;
                                break;
                            case "HV":
                                theODMovement.Volume_heavy = value;
                                if (!_separateHV)
                                {
                                    // Here the light volume holds the total, so it is reduced by
                                    // the heavy count. This depends on the TOT or LV row coming
                                    // before the HV row for the same origin.
                                    theODMovement.Volume_light = theODMovement.Volume_light - value;
                                }
                                break;
                            case "%HV":
                                // A percentage applies to the volume stored so far. Example: TOT
                                // 200 then %HV 5 gives heavy 10 and light 190.
                                theODMovement.Volume_heavy = theODMovement.Volume_light * (value / 100f);
                                theODMovement.Volume_light = theODMovement.Volume_light - theODMovement.Volume_heavy;
                                break;
                            default:
                                throw new Exception();
                        }
                    }
                }
            }
        }

        // line type A6 Pedestrian Flows
        private static void ReadLineTypeA6(string[] items)
        {
            if (items.Length != 8)
            {
                throw new Exception();
            }
            for (int i = 0; i < 8; i++)
            {
                if (items[i] != CHAR_PERIOD)
                {
                    float value = Convert.ToSingle(items[i]);

                    // First stage crossings
                    Data.Movement_ped theFirstStagePedMov = _siteInternal.Movement_peds.FirstOrDefault(mov => mov.Origin == i && mov.Stage == 0);
                    if (theFirstStagePedMov != null)
                    {
                        theFirstStagePedMov.Volume = value;
                    }
                    // Second stage crossings
                    Data.Movement_ped theSecondStagePedMov = _siteInternal.Movement_peds.FirstOrDefault(mov => mov.Origin == i && mov.Stage == 1);
                    if (theSecondStagePedMov != null)
                    {
                        theSecondStagePedMov.Volume = value;
                    }
                }
            }
        }

        // line type A8 Lane Details
        private static void ReadLineTypeA8(string[] items)
        {
            // dependent on control type
            if (items.Length != 11)
            {
                throw new Exception();
            }
            // Get the approach leg object
            Data.Leg theApproachLeg = _siteInternal.Legs.FirstOrDefault(l => l.Orientation == (int)System.Enum.Parse(typeof(enumApproachCompassNumbering), items[0], true));
            if (theApproachLeg == null)
            {
                throw new Exception();
            }

            int laneno = Convert.ToInt32(items[1]);
            if (!_siteInternal.Driveonleft)
            {
                // DAT lane numbers count approach lanes only. For drive-on-right sites, the exit
                // lanes are numbered first in A2, so their count is added. Example: 2 exit lanes
                // make DAT lane 1 into lane 3.
                laneno = laneno + theApproachLeg.NumExitLanes;
            }
            bool thelaneisfreeway = false;
            Data.Lane theApproachLane = theApproachLeg.Lanes.FirstOrDefault(l => l.Approachlane && l.Laneno == laneno);
            if (theApproachLane == null)
            {
                throw new Exception();
            }
            else
            {
                theApproachLane.LaneApproach.Discipline = (int)System.Enum.Parse(typeof(Data.enumSILaneDisciplines), items[2], true);
                switch (Convert.ToInt32(items[3][0].ToString()))
                {
                    case DAT_LANETYPE_NORMAL:
                        theApproachLane.LaneApproach.Type = (int)Lane.Types.Normal;
                        break;
                    case DAT_LANETYPE_SHAREDSLIP:
                    case DAT_LANETYPE_EXCLUSIVESLIP:
                        theApproachLane.LaneApproach.Type = (int)Lane.Types.Slip;
                        break;
                    case DAT_LANETYPE_SIGNALISEDSLIP:
                        theApproachLane.LaneApproach.Type = (int)Lane.Types.SignalisedSlip;
                        break;
                    case DAT_LANETYPE_CONTINUOUSTURN:
                        theApproachLane.LaneApproach.Type = (int)Lane.Types.Continuous;
                        break;
                    case DAT_LANETYPE_CONTINUOUSTHROUGH:
                        theApproachLane.LaneApproach.Type = (int)Lane.Types.Continuous;
                        thelaneisfreeway = true;
                        break;
                    default:
                        throw new Exception();

                }

                // A continuous through lane on a freeway-aligned leg becomes a freeway lane and
                // skips the normal lane settings below. The SPUI cleanup at the end of the import
                // later removes continuous through lanes from those legs.
                if (theApproachLeg.IsFreewayAlignedLeg && thelaneisfreeway)
                {
                    Data.Freewaylane thefreewaylane = new Data.Freewaylane();
                    thefreewaylane.Uplane = theApproachLeg.Orientation == (int) enumApproachCompassNumbering.S || theApproachLeg.Orientation == (int)enumApproachCompassNumbering.E;
                    float v = Convert.ToSingle(items[5]);
                    thefreewaylane.Width = _siteInternal.Units == (int) Site.UnitsTypes.Metric ? v / 100f : v;
                    thefreewaylane.Basic_saturation_flow = (items[6] == DAT_DIFF_TEXT) ? theApproachLane.LaneApproach.Basic_saturation_flow : Convert.ToInt32(items[6]);
                    thefreewaylane.Utilisation = Convert.ToSingle(items[7]);
                    // A utilisation below 100 is treated as a user-set value.
                    thefreewaylane.Utilisation_user = (thefreewaylane.Utilisation < 100f);
                    // Freeway lanes are numbered in the order the lines arrive, continuing from
                    // the current total.
                    thefreewaylane.Laneno = _siteInternal.Freeway.NumTotalLanes + 1;
                    _siteInternal.Freeway.Freewaylanes.Add(thefreewaylane);
                    return;
                }

                // A period length means no short lane. Otherwise an S anywhere in the lane type
                // field marks a short lane with a stop zone.
                theApproachLane.Shortlane_type = (items[4] == CHAR_PERIOD) ? (int)Lane.ShortlaneTypes.NoShortlane : (items[3].IndexOf("S") >= 0 ? (int)Lane.ShortlaneTypes.ShortlaneMarkedStopZone : (int)Lane.ShortlaneTypes.ShortlaneMarked);
                theApproachLane.Length = (items[4] == CHAR_PERIOD) ? theApproachLane.Length : Convert.ToInt32(items[4]);
                float w = Convert.ToSingle(items[5]);
                theApproachLane.Width = (_siteInternal.Units == (int)Site.UnitsTypes.Metric ? w / 100f : w);
                theApproachLane.LaneApproach.Basic_saturation_flow = (items[6] == DAT_DIFF_TEXT || items[6] == CHAR_PERIOD) ? theApproachLane.LaneApproach.Basic_saturation_flow : Convert.ToInt32(items[6]);
                // Store the flag to indicate whether user specified utilisation flag
                theApproachLane.LaneApproach.Utilisation = Convert.ToSingle(items[7]);
                theApproachLane.LaneApproach.Utilisation_user = (theApproachLane.LaneApproach.Utilisation < 100f);
                if (_siteInternal.IsSignals)
                {
                    // Next items are specific to signals
                    theApproachLane.LaneApproach.LaneApproachSignalised.Shortlane_green_constraint = (items[8] != DAT_N_TEXT);

                    // Parking manoeuvres and buses stopping
                    theApproachLane.LaneApproach.LaneApproachSignalised.Parking_manoeuvres_user = (items[9] != DAT_N_TEXT && items[9] != CHAR_PERIOD);
                    theApproachLane.LaneApproach.LaneApproachSignalised.Parking_manoeuvres = (items[9] == DAT_N_TEXT || items[9] == CHAR_PERIOD) ? theApproachLane.LaneApproach.LaneApproachSignalised.Parking_manoeuvres : Convert.ToInt32(items[9]);
                    theApproachLane.LaneApproach.LaneApproachSignalised.Buses_stopping_user = (items[10] != DAT_N_TEXT && items[10] != CHAR_PERIOD);
                    theApproachLane.LaneApproach.LaneApproachSignalised.Buses_stopping = (items[10] == DAT_N_TEXT || items[10] == CHAR_PERIOD) ? theApproachLane.LaneApproach.LaneApproachSignalised.Buses_stopping : Convert.ToInt32(items[10]);
                }
            }
        }

        // line tyoe A9 Movement Trunkings
        private static void ReadLineTypeA9(string[] items)
        {
            if (items.Length != 13)
            {
                throw new Exception();
            }
        }

        // line type A14 Phase Details
        private static void ReadLineTypeA14(string[] items)
        {
            // dependent on control type
            if (items.Length != 15)
            {
                throw new Exception();
            }

            // Several A14 lines with the same phase name add to one phase. The running movement
            // lists keep growing across them.
            Data.Phase theWorkingPhase = _listTempPhases.FirstOrDefault(p => p.Name == items[0]);

            if (theWorkingPhase == null)
            {
                theWorkingPhase = new Data.Phase(_modelInternal.ModelPhase, items[0]);
                // The all-red time is the smaller of 4 and floor(intergreen × 0.5 − 0.1). The
                // yellow time is the rest of the intergreen. Example: intergreen 6 gives
                // floor(2.9) = 2 all-red and 4 yellow. Intergreen 12 gives min(4, 5) = 4 all-red
                // and 8 yellow. Intergreen 0 gives floor(−0.1) = −1 all-red and 1 yellow.
                theWorkingPhase.All_red_time = (int)Math.Min(ALL_RED_TIME_FLOOR, Math.Floor((_tempIntergreenTime * ALL_RED_TIME_FACTOR) - ALL_RED_TIME_SUB));
                theWorkingPhase.Yellow_time = _tempIntergreenTime - theWorkingPhase.All_red_time;
                _listTempPhases.Add(theWorkingPhase);
            }

            List<string> workingLTRMovementsList, workingPedMovementsList;

            if (_dictionaryTempRunningLTRPhaseMovements.ContainsKey(theWorkingPhase.Name))
            {
                workingLTRMovementsList = _dictionaryTempRunningLTRPhaseMovements[theWorkingPhase.Name];
            }
            else
            {
                workingLTRMovementsList = new List<string>();
                _dictionaryTempRunningLTRPhaseMovements.Add(theWorkingPhase.Name, workingLTRMovementsList);
            }

            if (_dictionaryTempRunningPedPhaseMovements.ContainsKey(theWorkingPhase.Name))
            {
                workingPedMovementsList = _dictionaryTempRunningPedPhaseMovements[theWorkingPhase.Name];
            }
            else
            {
                workingPedMovementsList = new List<string>();
                _dictionaryTempRunningPedPhaseMovements.Add(theWorkingPhase.Name, workingPedMovementsList);
            }



            // The movement and kind pairs sit in items 1 and 2, up to 13 and 14. D marks a dummy,
            // P a pedestrian, and anything else a vehicle movement.
            for (int i = 1; i <= 13; i += 2)
            {
                if (items[i] != CHAR_PERIOD)
                {
                    if (items[i + 1] == DAT_D_TEXT) // Dummy phase
                    {
                        theWorkingPhase.Has_dummy = true;
                    }
                    else if (items[i + 1] == DAT_P_TEXT) // Ped movement
                    {
                        if (_dictionaryImportedPeds.ContainsKey(items[i]))
                        {
                            workingPedMovementsList.Add(_dictionaryImportedPeds[items[i]].Movement_id);
                        }
                        else
                        {
                            throw new Exception("Invalid Ped movement");
                        }
                    }
                    else // Vehicle movement
                    {
                        if (_dictionaryImportedLTRs.ContainsKey(items[i]))
                        {
                            foreach (Data.Movement_vehicle_ltr thisvehmovltr in _dictionaryImportedLTRs[items[i]])
                            {
                                workingLTRMovementsList.Add(thisvehmovltr.Movement_id);
                            }
                        }
                        else
                        {
                            throw new Exception("Invalid LTR movement");
                        }
                    }
                }
            }
        }

        // line type A15 Sequences and tables
        private static void ReadLineTypeA15(string[] items)
        {
            Data.Sequence thesequence;
            Data.Phase originalphase, adjustedphase;

            if (items.Length != 10)
            {
                throw new Exception();
            }

            // DAT sequence numbers start at 1 and are stored starting at 0. Example: sequence 1
            // becomes Sequenceno 0.
            thesequence = _siteInternal.Sequences.FirstOrDefault(i => i.Sequenceno == Convert.ToInt32(items[0]) - 1);
            if (thesequence == null)
            {
                thesequence = new Data.Sequence(_modelInternal.ModelSequence, string.Format("Sequence {0}", items[0]));
                thesequence.Sequenceno = Convert.ToInt32(items[0]) - 1;
                _siteInternal.Sequences.Add(thesequence);
                // Sequence movements are created when the sequence is first made. Line type 4
                // later looks them up here.
                thesequence.AddSequenceMovements(_modelInternal);
            }

            for (int i = 1; i < items.Length; i++)
            {
                if (items[i] != CHAR_PERIOD)
                {
                    originalphase = _listTempPhases.FirstOrDefault(p => p.Name == items[i]);
                    if (originalphase == null)
                    {
                        throw new Exception("Invalid Phase");
                    }

                    // Clone the selected phase to become the next phase in the sequence.
                    adjustedphase = new Data.Phase(_modelInternal.ModelPhase, originalphase.Name);
                    adjustedphase.Sequence_position = thesequence.Phases.Count();
                    thesequence.Phases.Add(adjustedphase);

                    // Now add the phase movements for this phase
                    adjustedphase.AddPhaseMovements();

                    adjustedphase.All_red_time = originalphase.All_red_time;
                    adjustedphase.Yellow_time = originalphase.Yellow_time;


                    // Now set appropriate flags to include the movements running in this phase
                    foreach (string movid in _dictionaryTempRunningLTRPhaseMovements[adjustedphase.Name])
                    {
                        // So for this phase, find all the movements which have this id.
                        Data.Phasemovement_vehicle phasemovltr = adjustedphase.Phasemovement_vehicles.FirstOrDefault(mov => mov.Movement_vehicle_ltr.Movement_id == movid);
                        if (phasemovltr == null)
                        {
                            throw new Exception("Invalid Vehicle Phasemovement");
                        }
                        // Finally mark this Phasemovement as a running one!
                        phasemovltr.Running = true;
                    }
                    foreach (string movid in _dictionaryTempRunningPedPhaseMovements[adjustedphase.Name])
                    {
                        // So for this phase, find all the movements which have this id.
                        Data.Phasemovement_ped phasemovped = adjustedphase.Phasemovement_peds.FirstOrDefault(mov => mov.Movement_ped.Movement_id == movid);
                        if (phasemovped == null)
                        {
                            throw new Exception("Invalid Ped Phasemovement");
                        }
                        // Finally mark this Phasemovement as a running one!
                        phasemovped.Running = true;
                    }
                }
            }
        }

        // line type A16 Sequence Monitoring Details
        private static void ReadLineTypeA16(string[] items)
        {
            if (items.Length != 1)
            {
                throw new Exception();
            }

            // This must match a sequence created by A15. An unknown number stops the import.
            Data.Sequence thesequence = _siteInternal.Sequences.FirstOrDefault(i => i.Sequenceno == Convert.ToInt32(items[0]) - 1);
            if (thesequence == null)
            {
                throw new Exception("Invalid Sequence");
            }
            thesequence.Analyse = true;
        }

        // line type A21 Negotiation radius for each destination
        private static void ReadLineTypeA21(String[] items)
        {
            if (items.Length != 9)
            {
                throw new Exception();
            }
            for (int i = 1; i < 9; i++)
            {
                if (items[i] != CHAR_PERIOD)
                {
                    int origin = (int)System.Enum.Parse(typeof(enumApproachCompassNumbering), items[0], true);
                    int destination = i - 1;
                    Data.Movement_vehicle_od theODMovement = _siteInternal.Movement_vehicle_ods.FirstOrDefault(mov => mov.Origin == origin && mov.Destination == destination);
                    if (theODMovement == null)
                    {
                        throw new Exception();
                    }

                    // P leaves the program's radius in place, and S selects option 1. Any other
                    // value is a radius given by the user.
                    switch (items[i])
                    {
                        case DAT_P_TEXT:
                            theODMovement.Negotiation_radius_user = false;
                            break;
                        case DAT_S_TEXT:
                            theODMovement.Negotiation_radius_user = true;
                            theODMovement.Negotiation_radius_option = 1;
                            break;
                        default:
                            theODMovement.Negotiation_radius = Convert.ToSingle(items[i]);
                            theODMovement.Negotiation_radius_user = true;
                            theODMovement.Negotiation_radius_option = 0;
                            break;
                    }
                }
            }
        }

        // line type A22 Negotiation speed for each destination
        private static void ReadLineTypeA22(string[] items)
        {
            if (items.Length != 9)
            {
                throw new Exception();
            }
            for (int i = 1; i < 9; i++)
            {
                if (items[i] != CHAR_PERIOD)
                {
                    int origin = (int)System.Enum.Parse(typeof(enumApproachCompassNumbering), items[0], true);
                    int destination = i - 1;
                    Data.Movement_vehicle_od theODMovement = _siteInternal.Movement_vehicle_ods.FirstOrDefault(mov => mov.Origin == origin && mov.Destination == destination);
                    if (theODMovement == null)
                    {
                        throw new Exception();
                    }
                    if (items[i] != DAT_P_TEXT)
                    {
                        theODMovement.Negotiation_speed_user = true;
                        theODMovement.Negotiation_speed = Convert.ToSingle(items[i]);
                    }
                }
            }
        }

        // line type A23 Negotiation distance for each destination
        private static void ReadLineTypeA23(string[] items)
        {
            if (items.Length != 9)
            {
                throw new Exception();
            }
            for (int i = 1; i < 9; i++)
            {
                if (items[i] != CHAR_PERIOD)
                {
                    int origin = (int)System.Enum.Parse(typeof(enumApproachCompassNumbering), items[0], true);
                    int destination = i - 1;
                    Data.Movement_vehicle_od theODMovement = _siteInternal.Movement_vehicle_ods.FirstOrDefault(mov => mov.Origin == origin && mov.Destination == destination);
                    if (theODMovement == null)
                    {
                        throw new Exception();
                    }
                    if (items[i] != DAT_P_TEXT)
                    {
                        theODMovement.Negotiation_distance_user = true;
                        theODMovement.Negotiation_distance = Convert.ToSingle(items[i]);
                    }
                }
            }
        }

        // line type R1 (roundabout intersection line), data is not imported
        private static void ReadLineTypeR1(string[] items)
        {
            if (items.Length != 4)
            {
                throw new Exception();
            }
        }

        // line type R2 - roundabout approach geometry data
        private static void ReadLineTypeR2(string[] items)
        {
            if (items.Length != 5)
            {
                throw new Exception();
            }

            // R2 can create a leg if none exists, in the same way as A2.
            Data.Leg theApproachLeg = _siteInternal.Legs.FirstOrDefault(i => i.Orientation == (int)System.Enum.Parse(typeof(enumApproachCompassNumbering), items[0], true));
            if (theApproachLeg == null)
            {
                theApproachLeg = new Data.Leg(_modelInternal.ModelLeg, _siteInternal.Sitecontroltype);
                theApproachLeg.Orientation = (int)System.Enum.Parse(typeof(enumApproachCompassNumbering), items[0], true);
                _siteInternal.Legs.Add(theApproachLeg);
            }

            theApproachLeg.Extra_bunching = Convert.ToSingle(items[4]);
            theApproachLeg.LegRoundabout.Island_diameter = Convert.ToSingle(items[1]);
            theApproachLeg.LegRoundabout.Circulating_width = Convert.ToSingle(items[2]);
            theApproachLeg.LegRoundabout.Num_circulating_lanes = Convert.ToInt32(items[3]);
        }

        // line type 15 - Lane Movement Details and Performance Measure Inputs
        private static void ReadLineType15(string[] items)
        {
            Data.Movement_vehicle_od theODMovement;
            float value, value2;
            string text, signcontrolcode;
            int intvalue;

            if (items.Length != 10)
            {
                throw new Exception();
            }

            // Find the movement using the id number as the key
            if (_dictionaryImportedLTRs.ContainsKey(items[0]))
            {
                // Unpack each LTR in the dictionary
                foreach (Data.Movement_vehicle_ltr movLTR in _dictionaryImportedLTRs[items[0]])
                {
                    // The OD movement is matched by origin and turn designation, not by
                    // destination, so the first match is used.
                    theODMovement = _siteInternal.Movement_vehicle_ods.FirstOrDefault(i => i.Origin == movLTR.Origin && i.Turndesignation == movLTR.Turn_designation);

                    if (theODMovement == null)
                    {
                        throw new Exception();
                    }
                    theODMovement.Approach_speed = Convert.ToSingle(items[1]);
                    theODMovement.Approach_distance = Convert.ToSingle(items[2]);
                    theODMovement.Peak_flow_factor = Convert.ToSingle(items[8]);

                    value = Convert.ToSingle(items[5]);
                    value2 = (items[6] == CHAR_PERIOD) ? 0f : Convert.ToSingle(items[6]);
                    if (_siteInternal.Units == (int) Site.UnitsTypes.Metric)
                    {
                        movLTR.Queue_space_lv = (value / 100f);
                        movLTR.Queue_space_hv = (value2 / 100f);
                    }
                    else
                    {
                        movLTR.Queue_space_lv = (value);
                        movLTR.Queue_space_hv = (value2);
                    }

                    // Short codes are padded with one leading space so that the sign control
                    // character stays at index 2. Example: "2G" becomes " 2G".
                    if (items[9].Length < 3)
                        items[9] = " " + items[9];
                    text = items[9].Trim();
                    signcontrolcode = string.Empty;
                    // A three- or four-character code holds a two-digit value followed by the sign
                    // control letter.
                    if (text.Length == 3 || text.Length == 4)
                    {
                        // the numeric value takes the first 2 characters, followed by
                        // the sign control character G, S or Y.

                        signcontrolcode = items[9].Substring(2, 1).Trim();

                        if (_siteInternal.IsSignals)
                        {
                            intvalue = Convert.ToInt32(items[9].Substring(0, 2).Trim());
                            // Values above 6 are arrival percentages. Values 1 to 6 are arrival
                            // types stored starting at 0, so type 3 becomes 2.
                            if (intvalue > 6)
                            {
                                movLTR.MovementVehicleLTRSignalised.Coordination_type = (int)Movement_vehicle_ltr_signalised.Coordination_types.Percentage;
                                movLTR.MovementVehicleLTRSignalised.Arrival_percentage = intvalue;
                            }
                            else
                            {
                                movLTR.MovementVehicleLTRSignalised.Coordination_type = (int)Movement_vehicle_ltr_signalised.Coordination_types.SelfDefined;
                                movLTR.MovementVehicleLTRSignalised.Arrival_type = (intvalue - 1);
                            }
                        }
                    }
                    else if (text.Length == 1) // alpha-character sign control data
                    {
                        signcontrolcode = text;
                    }
                    // Slip movements with no recognised sign code default to give-way.
                    if (movLTR.IsSlip) // Which means this should be a slip lane
                    {
                        switch (signcontrolcode)
                        {
                            case DAT_S_TEXT:
                                movLTR.Signcontrol_slip = (int)Movement_vehicle_ltr.Signcontrol_slip_types.FromAifSign;
                                break;
                            case DAT_G_TEXT:
                            case DAT_Y_TEXT:
                                movLTR.Signcontrol_slip = (int)Movement_vehicle_ltr.Signcontrol_slip_types.FromAifGive;
                                break;
                            default:
                                // There was no sign control data, so assume give-way
                                movLTR.Signcontrol_slip = (int)Movement_vehicle_ltr.Signcontrol_slip_types.FromAifGive;
                                break;
                        }
                    }
                    else if (_siteInternal.IsSignControlled)
                    {
                        // Movements on a major road leg, as set from A2, ignore the sign code in
                        // the file.
                        if (_tempMajorRoadLegFlag[movLTR.Origin])
                        {
                            movLTR.MovementVehicleLTRSigncontrolled.Sign_control = (int) Movement_vehicle_ltr_signcontrolled.Signcontrol_types.MajorRoad;
                        }
                        else
                        {
                            switch (signcontrolcode)
                            {
                                case DAT_S_TEXT:
                                    movLTR.MovementVehicleLTRSigncontrolled.Sign_control = (int)Movement_vehicle_ltr_signcontrolled.Signcontrol_types.Stop;
                                    break;
                                case DAT_G_TEXT:
                                case DAT_Y_TEXT:
                                    movLTR.MovementVehicleLTRSigncontrolled.Sign_control = (int)Movement_vehicle_ltr_signcontrolled.Signcontrol_types.GiveWay;
                                    break;
                                default:
                                    throw new Exception("Unhandled movement sign-control variation");
                            }
                        }
                    }
                   
                }
            }
            
            else if (_dictionaryImportedPeds.ContainsKey(items[0]))
            {
                // Current movement is a pedestrian
                Data.Movement_ped movPED = _dictionaryImportedPeds[items[0]];
                // Metric ped queue space is given in hundredths, the same as vehicle queue space.
                value2 = Convert.ToSingle(items[5]);

                movPED.Queue_space = (_siteInternal.Units == (int) Site.UnitsTypes.Metric) ? (value2 / 100f) : value2;
                movPED.Approach_distance = Convert.ToSingle(items[2]);
                movPED.Peak_flow_factor = Convert.ToSingle(items[8]);
            }
            else
            {
                throw new Exception();
            }
        }

        // line type 20 - this carries order of-movements information
        private static void ReadLineType20(string[] items)
        {
            if (items.Length != 15)
            {
                throw new Exception();
            }

            // C in the last item applies green split priority to every sequence that exists so
            // far.
            if (items[14] == DAT_C_TEXT)
            {
                foreach (Data.Sequence thesequence in _siteInternal.Sequences)
                {
                    thesequence.Green_split_priority = true;
                }
            }
        }

        // line type 21 - this carries cycle time information
        private static void ReadLineType21(string[] items)
        {
            if (items.Length != 15)
            {
                throw new Exception();
            }

            // Cycle time settings go to every sequence already created. Sequences defined on later
            // lines are not affected.
            foreach (Data.Sequence thesequence in _siteInternal.Sequences)
            {
                if (items[0] == DAT_N_TEXT) // text starts with 'N'
                {
                    thesequence.Cycle_time_optimisation = (int)Data.Sequence.Optimisation_types.None;
                }
                else if (items[0] == DAT_P_TEXT) //Optimise Cycle Time
                {
                    thesequence.Cycle_time_optimisation = (int) Data.Sequence.Optimisation_types.Cycletime;
                    // Lower cycle time limit is optional
                    thesequence.Optimum_cycle_time_lower_user = (items[1] != CHAR_PERIOD);
                    if (items[1] != CHAR_PERIOD)
                    {
                        thesequence.Optimum_cycle_time_lower = Convert.ToInt32(items[1]);
                    }
                    thesequence.Optimum_cycle_time_upper = Convert.ToInt32(items[2]);
                    thesequence.Optimum_cycle_time_inc = Convert.ToInt32(items[3]);
                }
            }
        }

        // Line type 22 - Defines the analysis type.
        private static void ReadLineType22(string[] items)
        {
            if (items.Length != 15)
            {
                throw new Exception();
            }

            // Only P switches the analysis to degree of saturation, with the flow scale limits
            // taken from items 3 and 4.
            if (items[0] == DAT_P_TEXT)
            {
                _siteInternal.AnalysisData.Analysis_method = (int)Data.AnalysisData.Analysis_methods.Degree_of_saturation;
                _siteInternal.AnalysisData.Flowscale.Lower = Convert.ToInt32(items[3]);
                _siteInternal.AnalysisData.Flowscale.Upper = Convert.ToInt32(items[4]);
            }
        }

        #endregion

        #endregion

        #region Nested Types

        /// <summary>
        /// Phase movement record
        /// </summary>
        internal struct PhaseMovementStruct
        {
            public string phasename;
            public int movno;
            public bool isdummy;

            public PhaseMovementStruct(string phasename, int movno, bool isdummy)
            {
                this.phasename = phasename;
                this.movno = movno;
                this.isdummy = isdummy;
            }
        }

        /// <summary>
        /// Turn designations used in the DAT file
        /// </summary>
        internal enum DATAllTurns : int
        {
            /// <summary>
            /// These values are parsed by name from the turn field of A4.
            /// </summary>
            L = 0,
            T = 1,
            R = 2,
            P1 = 3,
            P2 = 4,
        }

        /// <summary>
        /// Major road directions used in the DAT file
        /// </summary>
        internal enum DATMajorRoadDirection : int
        {
            /// <summary>
            /// These are parsed from two characters of item 6 on line type 0 for freeway sites.
            /// </summary>
            NS = 0,
            EW = 1,
            NWSE = 2,
            NESW = 3,
            XX = 4,
        }

        /// <summary>
        /// Values read from the line type 0 before the full import
        /// </summary>
        internal struct DATPreReadInfo
        {
            public int Model;
            public int IntType;
            public char IntCtrl;
        }

        /// <summary>
        /// Approach orientation numbering
        /// </summary>
        internal enum enumApproachCompassNumbering : int
        {
            /// <summary>
            /// Orientation values start at 0 for S and go round through E, N and W. They are used
            /// as array indexes for the 8 legs.
            /// </summary>
            S = 0,
            SE = 1,
            E = 2,
            NE = 3,
            N = 4,
            NW = 5,
            W = 6,
            SW = 7,
        }

        /// <summary>
        /// Turn adjustment types
        /// </summary>
        internal enum enumTurnAdjustmentTypes : int
        {
            Normal = 0,
            Restricted = 1,
            TurnRadius = 2,
        }

        #endregion
    }
}
