using System.Reflection;
using System.Windows;

// SIApp reads the product and copyright of the entry assembly at start, and shows its version.
[assembly: AssemblyProduct("MIMEVIA INTERSECTION")]
[assembly: AssemblyCopyright("Copyright © AlroVex")]
[assembly: AssemblyVersion("5.0.0.0")]

// The default styles of the application's own templated controls are in Themes/Generic.xaml of this
// assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
