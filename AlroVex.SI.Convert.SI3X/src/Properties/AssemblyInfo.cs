using System.Runtime.CompilerServices;

// The tests build old projects from the converter's own classes, which are internal.
[assembly: InternalsVisibleTo("AlroVex.SI.Tests")]
