using System.Runtime.CompilerServices;

// The tests reach the unit conversion, which is internal, directly.
[assembly: InternalsVisibleTo("AlroVex.SI.Tests")]
