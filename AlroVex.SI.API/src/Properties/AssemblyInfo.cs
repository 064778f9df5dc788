using System.Runtime.CompilerServices;

// The tests wrap sites as OpenProject does, through the wrappers' internal setters.
[assembly: InternalsVisibleTo("AlroVex.SI.Tests")]
