/*
 * Declares an enumerable site collection that can be indexed by name or by integer index, tested
 * with SiteExists, or queried by site id.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    [Guid("2BAF3629-3B48-4c47-86B5-348AE8ED0026")]
    public interface ISIAPISites : ISIAPIEnumerable
    {
        ISIAPISite this[string sitename] { get; }
        
        ISIAPISite this[int siteindex] { get; }

        bool SiteExists(string sitename);

        ISIAPISite GetSiteByID(int site_id);
    }
}
