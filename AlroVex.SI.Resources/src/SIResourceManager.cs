using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Data.Linq;
using System.Data.SqlServerCe;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml.Linq;
using AlroVex.SI.Data;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// The resources of every layer: the models, site templates, repository sites, engine codes and
    /// catalogues of the resources database, and the strings. It initialises itself on first use
    /// (the application calls Initialise off the UI thread; the API never does). The strings need
    /// neither the database nor WPF; where a WPF application runs they are also merged into its
    /// resources, so that TryFindResource finds them.
    /// </summary>
    public static class SIResourceManager
    {
        /// <summary>
        /// The resources database next to the program (|DataDirectory| is the folder the API sets, else
        /// the program's folder). User models and templates are written to it.
        /// </summary>
        private const string ResourcesConnectionString = @"Data Source=|DataDirectory|\SIResources.sdf";
        private const string StringsResourceName = "AlroVex.SI.Resources.Language.Strings.xaml";
        private const string StringsPackUri = "/AlroVex.SI.Resources;component/Language/Strings.xaml";

        // The system models, by the signatures they have in the resources database.
        private const string StandardLeftSignature = "760dda70-1156-4f3d-b3fb-69e69f94dd6c";
        private const string StandardRightSignature = "2487bb11-f4ca-4007-b5d9-1a35d7499a78";
        private const string NewZealandSignature = "b6598c6f-f317-40bb-b952-80ada3ba1c11";
        private const string USHCMMetricSignature = "82adfcc6-46d3-4238-a2e1-2d673f6e68cf";
        private const string USHCMUSUnitsSignature = "d3198176-60a3-4f41-8126-9a75dd9e6c92";
        private const string RTANSWSignature = "21fb24bb-1e79-40cc-b47f-d39dfc539879";

        private static readonly object _initialiselock = new object();
        private static volatile bool _initialised;
        private static int _stringsmerged;
        private static readonly Lazy<Dictionary<string, string>> _strings = new Lazy<Dictionary<string, string>>(LoadStrings);

        private static SIResources _context;
        private static ObservableCollection<Model> _models;
        private static ObservableCollection<Repository_site> _repositorysites;
        private static List<Template_site> _templates;
        private static List<Graph_seriesproperty> _graphseriesproperties;
        private static List<Sidrun_error_code> _sidrunerrorcodes;
        private static List<Sidrun_warning_code> _sidrunwarningcodes;
        private static List<MovementDisplayGroup> _movementdisplaygroups;
        private static Dictionary<string, DataItem_numeric> _numericdataitems;

        #region Initialisation

        /// <summary>
        /// Loads the strings and the resources database; later calls do nothing.
        /// </summary>
        public static void Initialise()
        {
            EnsureStrings();
            if (_initialised) return;
            lock (_initialiselock)
            {
                if (_initialised) return;

                _context = new SIResources(new SqlCeConnection(ResourcesConnectionString));

                // Everything is read once, whole, so that later reads (from any thread) and the
                // serialisation of a model need no further queries.
                var models = _context.Models.OrderBy(i => i.Model_id).ToList();
                models.LoadAll();
                _models = new ObservableCollection<Model>(models);
                _models.CollectionChanged += Models_CollectionChanged;

                _repositorysites = new ObservableCollection<Repository_site>(_context.Repository_sites);
                _repositorysites.CollectionChanged += RepositorySites_CollectionChanged;

                _templates = _context.Template_sites.OrderBy(i => i.Template_site_id).ToList();
                _templates.LoadAll();
                _graphseriesproperties = _context.Graph_seriesproperties.OrderBy(i => i.Graph_seriesproperty_id).ToList();
                _sidrunerrorcodes = _context.Sidrun_error_codes.ToList();
                _sidrunwarningcodes = _context.Sidrun_warning_codes.ToList();
                _movementdisplaygroups = _context.MovementDisplayGroups.OrderBy(i => i.Order).ToList();
                _movementdisplaygroups.LoadAll();
                var items = _context.DataItem_numerics.ToList();
                items.LoadAll();
                _numericdataitems = items.ToDictionary(i => i.Name);

                _initialised = true;
            }
        }

        private static void EnsureInitialised()
        {
            if (!_initialised) Initialise();
        }

        #endregion

        #region Strings

        /// <summary>
        /// The string resource with this key, or null where there is none (as TryFindResource gives).
        /// </summary>
        public static string GetStringResource(string key)
        {
            string value;
            return key != null && EnsureStrings().TryGetValue(key, out value) ? value : null;
        }

        private static Dictionary<string, string> EnsureStrings()
        {
            var strings = _strings.Value;
            // PresentationFramework is loaded where a WPF application runs; nothing that names a WPF
            // type may run where it is absent.
            if (Interlocked.Exchange(ref _stringsmerged, 1) == 0
                && AppDomain.CurrentDomain.GetAssemblies().Any(i => i.GetName().Name == "PresentationFramework"))
            {
                MergeStringsIntoApplication();
            }
            return strings;
        }

        /// <summary>
        /// The string dictionary (a WPF ResourceDictionary of sys:String entries), read as XML.
        /// </summary>
        private static Dictionary<string, string> LoadStrings()
        {
            XNamespace xaml = "http://schemas.microsoft.com/winfx/2006/xaml";
            using (var stream = typeof(SIResourceManager).Assembly.GetManifestResourceStream(StringsResourceName))
            {
                return XDocument.Load(stream).Root.Elements()
                    .Where(i => i.Name.LocalName == "String" && i.Attribute(xaml + "Key") != null)
                    .ToDictionary(i => i.Attribute(xaml + "Key").Value, i => i.Value);
            }
        }

        /// <summary>
        /// Merges the string dictionary into the resources of the running WPF application, on its UI
        /// thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MergeStringsIntoApplication()
        {
            var application = System.Windows.Application.Current;
            if (application == null) return;
            Action merge = () => application.Resources.MergedDictionaries.Add(
                new System.Windows.ResourceDictionary { Source = new Uri(StringsPackUri, UriKind.Relative) });
            if (application.Dispatcher.CheckAccess())
                merge();
            else
                application.Dispatcher.Invoke(merge);
        }

        #endregion

        #region Models

        public static SIResources Context
        {
            get
            {
                EnsureInitialised();
                return _context;
            }
        }

        /// <summary>
        /// The models of the resources database. A model added here (a user model embedded in a
        /// project) is written to the database, and one removed is deleted from it.
        /// </summary>
        public static ObservableCollection<Model> Models
        {
            get
            {
                EnsureInitialised();
                return _models;
            }
        }

        /// <summary>
        /// The model with this signature, or null.
        /// </summary>
        public static Model GetModel(string signature)
        {
            return Models.FirstOrDefault(i => i.Signature == signature);
        }

        public static Model StandardLeftModel { get { return GetModel(StandardLeftSignature); } }
        public static Model StandardRightModel { get { return GetModel(StandardRightSignature); } }
        public static Model NewZealandModel { get { return GetModel(NewZealandSignature); } }
        public static Model USHCMMetricModel { get { return GetModel(USHCMMetricSignature); } }
        public static Model USHCMUSUnitsModel { get { return GetModel(USHCMUSUnitsSignature); } }
        public static Model RTANSWModel { get { return GetModel(RTANSWSignature); } }

        /// <summary>
        /// Two models have a common ancestor when both derive from the same base model.
        /// </summary>
        public static bool HasCommonAncestorModel(string signature1, string signature2)
        {
            var model1 = GetModel(signature1);
            var model2 = GetModel(signature2);
            return model1 != null && model2 != null && model1.Base_model_id == model2.Base_model_id;
        }

        /// <summary>
        /// Adds a user model: a copy of the model with this signature, under a new signature and name.
        /// </summary>
        public static Model CloneModel(string signature)
        {
            var model = GetModel(signature);
            var serializer = new DataContractSerializer(typeof(Model));
            Model clone;
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, model);
                stream.Position = 0;
                clone = (Model)serializer.ReadObject(stream);
            }
            clone.Signature = Guid.NewGuid().ToString();
            clone.DisplayName = String.Format(GetStringResource("stringCloneOfTemplate"), model.DisplayName);
            clone.Usermodel = true;
            clone.Lastmodifiedbyname = Environment.UserName;
            clone.Lastmodifieddate = DateTime.Now;
            Models.Add(clone);
            return clone;
        }

        /// <summary>
        /// Deletes the user model with this signature; system models stay.
        /// </summary>
        public static void DeleteModel(string signature)
        {
            var model = GetModel(signature);
            if (model != null && model.Usermodel)
            {
                Models.Remove(model);
            }
        }

        private static void Models_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Model model in e.NewItems)
                    _context.Models.InsertOnSubmit(model);
            }
            if (e.OldItems != null)
            {
                foreach (Model model in e.OldItems)
                    DeleteGraph(model);
            }
            _context.SubmitChanges();
        }

        /// <summary>
        /// Marks an entity and all its children for deletion.
        /// </summary>
        private static void DeleteGraph(object entity)
        {
            foreach (var property in entity.GetType().GetProperties())
            {
                if (property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(EntitySet<>))
                {
                    foreach (var child in ((IEnumerable)property.GetValue(entity, null)).Cast<object>().ToList())
                    {
                        DeleteGraph(child);
                    }
                }
            }
            _context.GetTable(entity.GetType()).DeleteOnSubmit(entity);
        }

        #endregion

        #region Repository sites and templates

        /// <summary>
        /// The sites of the template repository. A site removed here is deleted from the database at
        /// the next SubmitUserTemplateChanges(false).
        /// </summary>
        public static ObservableCollection<Repository_site> RepositorySites
        {
            get
            {
                EnsureInitialised();
                return _repositorysites;
            }
        }

        public static bool HasUserRepositorySites(string modelsignature)
        {
            return RepositorySites.Any(i => i.User_site && i.Model_signature == modelsignature);
        }

        /// <summary>
        /// Saves the changes made to the repository sites, or with discard, takes back the removals
        /// and the edited titles.
        /// </summary>
        public static void SubmitUserTemplateChanges(bool discard)
        {
            EnsureInitialised();
            if (!discard)
            {
                _context.SubmitChanges();
                return;
            }
            foreach (var site in _context.GetChangeSet().Deletes.OfType<Repository_site>().ToList())
            {
                // Inserting an entity that is marked for deletion cancels the deletion.
                _context.Repository_sites.InsertOnSubmit(site);
                _repositorysites.CollectionChanged -= RepositorySites_CollectionChanged;
                _repositorysites.Add(site);
                _repositorysites.CollectionChanged += RepositorySites_CollectionChanged;
            }
            foreach (var site in _context.GetChangeSet().Updates.OfType<Repository_site>())
            {
                site.Title = _context.Repository_sites.GetOriginalEntityState(site).Title;
            }
        }

        /// <summary>
        /// Adds a site to the repository; siteXml is the site serialised, read from its start.
        /// </summary>
        public static void AddUserTemplate(string title, string description, int type, string modelsignature, bool usersite, Stream siteXml)
        {
            using (var compressed = new MemoryStream())
            {
                using (var deflate = new DeflateStream(compressed, CompressionMode.Compress, true))
                {
                    siteXml.Position = 0;
                    siteXml.CopyTo(deflate);
                }
                RepositorySites.Add(new Repository_site
                {
                    Title = title,
                    Description = description,
                    Type = type,
                    Model_signature = modelsignature,
                    User_site = usersite,
                    Site_object = new Binary(compressed.ToArray()),
                });
            }
            _context.SubmitChanges();
        }

        /// <summary>
        /// Points the repository sites of one model at another signature (submitted with the model).
        /// </summary>
        public static void UpdateRepositorySitesModelSignatures(string oldsignature, string newsignature)
        {
            foreach (var site in RepositorySites.Where(i => i.Model_signature == oldsignature))
            {
                site.Model_signature = newsignature;
            }
        }

        /// <summary>
        /// The serialised site of a repository site, inflated.
        /// </summary>
        public static Stream GetDecompressedRepositorySiteStream(Binary siteObject)
        {
            var stream = new MemoryStream();
            using (var inflate = new DeflateStream(new MemoryStream(siteObject.ToArray()), CompressionMode.Decompress))
            {
                inflate.CopyTo(stream);
            }
            return stream;
        }

        private static void RepositorySites_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Repository_site site in e.NewItems)
                    _context.Repository_sites.InsertOnSubmit(site);
            }
            if (e.OldItems != null)
            {
                foreach (Repository_site site in e.OldItems)
                    _context.Repository_sites.DeleteOnSubmit(site);
            }
        }

        /// <summary>
        /// The template of a New Site command (its number), or null.
        /// </summary>
        public static Template_site GetTemplate(int id)
        {
            EnsureInitialised();
            return _templates.FirstOrDefault(i => i.Template_site_id == id);
        }

        /// <summary>
        /// The template of a kind of site (Sitetype), or null.
        /// </summary>
        public static Template_site GetTemplateBySiteType(int sitetype)
        {
            EnsureInitialised();
            return _templates.FirstOrDefault(i => i.Sitetype == sitetype);
        }

        #endregion

        #region Catalogues

        /// <summary>
        /// The graph series every new site gets, in id order (the ids are enumSIResourcesGraphSeriesProperites).
        /// </summary>
        public static IEnumerable<Graph_seriesproperty> GraphSeriesProperties
        {
            get
            {
                EnsureInitialised();
                return _graphseriesproperties;
            }
        }

        public static IEnumerable<Sidrun_error_code> SIDRUNErrorCodes
        {
            get
            {
                EnsureInitialised();
                return _sidrunerrorcodes;
            }
        }

        public static IEnumerable<Sidrun_warning_code> SIDRUNWarningCodes
        {
            get
            {
                EnsureInitialised();
                return _sidrunwarningcodes;
            }
        }

        public static IEnumerable<MovementDisplayGroup> SortedMovementDisplayGroups
        {
            get
            {
                EnsureInitialised();
                return _movementdisplaygroups;
            }
        }

        /// <summary>
        /// The numeric input item of this name, or null.
        /// </summary>
        public static DataItem_numeric GetNumericDataItem(string name)
        {
            EnsureInitialised();
            DataItem_numeric item;
            return name != null && _numericdataitems.TryGetValue(name, out item) ? item : null;
        }

        /// <summary>
        /// The range of an item for a base model and site control type: the most particular of the
        /// ranges that apply (-1 applies to all); null if none does.
        /// </summary>
        public static DataItemRange_numeric GetRangeItem(DataItem_numeric item, int baseModelId, int siteControlType)
        {
            if (item == null) return null;
            return item.DataItemRange_numerics
                .Where(i => (i.Base_model_id == baseModelId || i.Base_model_id == -1) && (i.Sitecontroltype == siteControlType || i.Sitecontroltype == -1))
                .OrderByDescending(i => (i.Base_model_id == -1 ? 0 : 2) + (i.Sitecontroltype == -1 ? 0 : 1))
                .FirstOrDefault();
        }

        /// <summary>
        /// A value of a numeric input item as text: whole numbers without decimals; floating point
        /// values as they are (ActualPrecision), with at least the item's display precision
        /// (MinimumPrecision), or rounded to it (MaximumPrecision, NoUnit); followed by the units of
        /// the item's range except with NoUnit.
        /// </summary>
        public static string GetFormattedNumericDataItemString(object value, string itemName, int baseModelId, int siteControlType, enumSIDataItemFormattingModes mode)
        {
            var item = GetNumericDataItem(itemName);
            if (value == null || item == null) return System.Convert.ToString(value, CultureInfo.CurrentCulture);
            double number = System.Convert.ToDouble(value, CultureInfo.CurrentCulture);
            string text;
            if ((enumSIDataItemDataType)item.Datatype == enumSIDataItemDataType.Integer)
                text = number.ToString("F0", CultureInfo.CurrentCulture);
            else if (mode == enumSIDataItemFormattingModes.ActualPrecision)
                text = System.Convert.ToString(value, CultureInfo.CurrentCulture);
            else if (mode == enumSIDataItemFormattingModes.MinimumPrecision)
                text = number.ToString("0." + new string('0', item.Min_display_precision) + "#######", CultureInfo.CurrentCulture);
            else
                text = number.ToString("F" + item.Min_display_precision, CultureInfo.CurrentCulture);
            if (mode == enumSIDataItemFormattingModes.NoUnit) return text;
            var range = GetRangeItem(item, baseModelId, siteControlType);
            string units = range == null || String.IsNullOrEmpty(range.Units_resource) ? null : GetStringResource(range.Units_resource);
            return String.IsNullOrEmpty(units) ? text : text + " " + units;
        }

        #endregion
    }
}
