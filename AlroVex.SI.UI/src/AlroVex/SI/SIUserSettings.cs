/*
 * Provides a LINQ to SQL data context over three user-settings tables, with rows mapped to entity
 * classes by their attributes. Every constructor passes its connection and a mapping source to the
 * base class, then calls OnCreated, so all instances start with deferred loading turned off.
 * UserOptions is a shortcut that queries the Options table on each read.
 */
using System.Data.Linq;
using System.Linq;

namespace AlroVex.SI
{
    /// <summary>
    /// User settings data context.
    /// </summary>
    public class SIUserSettings : DataContext
    {
        /// <summary>
        /// Shared by every instance built through the two constructors that take no mapping source,
        /// so the attribute mapping is built once and reused.
        /// </summary>
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new System.Data.Linq.Mapping.AttributeMappingSource();

        /// <summary>
        /// Returns the options object.
        /// </summary>
        public Option UserOptions
        {
            // Runs a fresh query on every read and returns null when the table is empty; with no
            // ordering, the row returned among several is left to the database.
            get { return Options.FirstOrDefault(); }
        }

        /// <summary>
        /// Called when object is created.
        /// </summary>
        private void OnCreated()
        {
            // With deferred loading off, associations on loaded entities are not fetched on first
            // access and must be loaded explicitly.
            DeferredLoadingEnabled = false;
        }

        public SIUserSettings(string connection) : base(connection, mappingSource)
        {
            OnCreated();
        }

        public SIUserSettings(System.Data.IDbConnection connection) : base(connection, mappingSource)
        {
            OnCreated();
        }

        /// <summary>
        /// The parameter hides the static field, so this overload uses the caller's mapping source.
        /// </summary>
        public SIUserSettings(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : base(connection, mappingSource)
        {
            OnCreated();
        }

        public SIUserSettings(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : base(connection, mappingSource)
        {
            OnCreated();
        }

        public Table<Mrulist> Mrulists
        {
            get { return GetTable<Mrulist>(); }
        }

        public Table<Option> Options
        {
            get { return GetTable<Option>(); }
        }

        public Table<Options_detailedtable> Options_detailedtables
        {
            get { return GetTable<Options_detailedtable>(); }
        }
    }
}
