using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace AlroVex.SI.Data
{
    #region CUSTOM LINQ TO DATA SET

    /// <summary>
    /// Provides set of methods to be invoked on Linq Objects from inside CustomLINQtoDataSet
    /// </summary>
    public static class CustomLINQtoDataSetMethods
    {

        /// <summary>
        /// Converts an IEnumerable object into a DataTable that contains the same data...
        /// </summary>
        /// <typeparam name="T">Generic type parameter.</typeparam>
        /// <param name="source">The source collection of type T to be converted into a DataTable...</param>
        /// <returns>A DataTable that has been created by shredding the public fields/properties of type T; the DataTable contains all of the data that was in the original collection.</returns>
        public static DataTable CopyToDataTable<T>(this IEnumerable<T> source)
        {
            // A fresh shredder per call carries no state between calls. No target table or load
            // option is given, so the shredder builds the table itself.
            return new ObjectShredder<T>().Shred(source, null, null);
        }

        /// <summary>
        /// Converts an IEnumerable object into a DataTable that contains the same data...
        /// </summary>
        /// <typeparam name="T">Generic type parameter.</typeparam>
        /// <param name="source">The source collection of type T to be converted into a DataTable...</param>
        /// <param name="table">The schema for the DataTable, into which the data from the IEnumerable&lt;T&gt; object is being loaded...</param>
        /// <param name="options">Option for loading the column values of the source into the rows of the destination...</param>
        /// <returns>A DataTable that has been loaded with the data from the source collection... </returns>
        public static DataTable CopyToDataTable<T>(this IEnumerable<T> source, DataTable table, LoadOption? options)
        {
            // The table and options are passed through unchanged. Rows go into the given table
            // according to the load option, and the shredder decides what a null value means for
            // each.
            return new ObjectShredder<T>().Shred(source, table, options);
        }
    }
    #endregion
}
