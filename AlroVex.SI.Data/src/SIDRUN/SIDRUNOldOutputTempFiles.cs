using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.Data.SIDRUN
{
    /// <summary>
    /// The temporary file into which the engine writes its detailed output tables (XML, one
    /// tblbody element per table). It is a struct because Site.Process passes the field by
    /// reference, and the marshaler writes the path as exactly SizeConst bytes of text.
    /// </summary>
    public struct SIDRUNOldOutputTempFiles
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string TempFileOutput;
    }
}
