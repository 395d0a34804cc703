// VsanStatAnalyzer.DomObjectStats.cs imports this namespace and takes no type from it.
namespace MelneRio.DataProvider.caldeRex.Properties { }
