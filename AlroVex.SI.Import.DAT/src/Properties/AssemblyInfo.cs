using System.Runtime.CompilerServices;

// The tests import .DAT files through ImportDAT.ImportSiteFromDAT, which is internal.
[assembly: InternalsVisibleTo("AlroVex.SI.Tests")]
