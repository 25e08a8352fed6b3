// The test project (tests/ZalroDex.Tests) reaches the internal resource store and OS adapters
// (CResource, Linux, RemotoInfo) the way the program's own screens do.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ZalroDex.Tests")]
