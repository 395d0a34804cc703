// EvtBindingCallbacks.cs and HostEventEnum.cs import this namespace and take no type from it; inside the provider's
// namespaces it hides the data loader's Utility class, which the provider's files name as DataLoader.Utility.
namespace MelneRio.DataProvider.HyperV.Utility { }
