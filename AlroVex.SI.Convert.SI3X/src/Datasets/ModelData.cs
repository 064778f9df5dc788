using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;

using AlroVex.SI.Data;

using ICSharpCode.SharpZipLib.Zip;
using params_i = System.Collections.Generic.Dictionary<string, string>;
using Tms = System.Timers;

using AlroVex.SI.Convert;

namespace AlroVex.SI.Convert.SI3X.Datasets
{
    public partial class ModelData
    {
    }
}
