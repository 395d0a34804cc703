// WmiOverPsInvoker.cs imports this namespace and takes no type from it; Performance/WMI, which declares it, is not in the
// build yet.
namespace MelneRio.DataLoader.Performance.WMI { }
