/*
 * Declares a project as seen by COM clients: a read-only name and its collection of sites.
 */
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPIProject COM interface definition.
    /// </summary>
    [GuidAttribute("62810DFC-1C9A-44f8-A816-908895CBAEA8")]
    public interface ISIAPIProject
    {
        /// <summary>
        /// Fixed DispIds let late-bound COM clients call Name and Sites by number. Changing them
        /// breaks such clients.
        /// </summary>
        [DispId(1)]
        string Name { get; }

        [DispId(2)]
        ISIAPISites Sites { get; }
    }
}
