// VsanStatAnalyzer.StatsClasses.cs imports this namespace (the vim25 client's, Evteto.Calderex.Vim here) and takes no type from it.
namespace Vim25Api { }
