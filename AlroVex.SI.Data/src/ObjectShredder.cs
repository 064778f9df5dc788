using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace AlroVex.SI.Data
{
    /// <summary>
    /// Loads a sequence of objects into a DataTable, one row per object and one column per public
    /// field or property. Used by CustomLINQtoDataSetMethods.CopyToDataTable.
    /// </summary>
    public class ObjectShredder<T>
    {
        /// <summary>
        /// Loads the objects into the given table, or into a new one when table is null. Columns
        /// are matched by name and missing ones are added, also for members that only a subtype
        /// of T has. A sequence of scalars gives a single column named Value. With a load option
        /// the rows go through DataTable.LoadDataRow, otherwise they are added as new rows.
        /// </summary>
        public DataTable Shred(IEnumerable<T> source, DataTable table, LoadOption? options)
        {
            if (table == null) table = new DataTable(typeof(T).Name);

            bool scalar = typeof(T).IsPrimitive || typeof(T) == typeof(string) || typeof(T) == typeof(decimal) || typeof(T) == typeof(DateTime);
            if (scalar && !table.Columns.Contains("Value")) table.Columns.Add("Value", typeof(T));

            table.BeginLoadData();
            foreach (T item in source)
            {
                var values = new object[table.Columns.Count];
                if (scalar)
                {
                    values[table.Columns["Value"].Ordinal] = item;
                }
                else if (item != null)
                {
                    foreach (MemberInfo member in item.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance)
                        .Where(m => m is FieldInfo || (m is PropertyInfo && ((PropertyInfo)m).GetIndexParameters().Length == 0)))
                    {
                        Type membertype = member is FieldInfo ? ((FieldInfo)member).FieldType : ((PropertyInfo)member).PropertyType;
                        if (!table.Columns.Contains(member.Name))
                        {
                            table.Columns.Add(member.Name, Nullable.GetUnderlyingType(membertype) ?? membertype);
                            Array.Resize(ref values, table.Columns.Count);
                        }
                        values[table.Columns[member.Name].Ordinal] = member is FieldInfo
                            ? ((FieldInfo)member).GetValue(item)
                            : ((PropertyInfo)member).GetValue(item, null);
                    }
                }

                if (options != null)
                    table.LoadDataRow(values, options.Value);
                else
                    table.LoadDataRow(values, true);
            }
            table.EndLoadData();
            return table;
        }
    }
}
