// ScVmmInventoryBuilder.cs imports this namespace and takes no type from it (its HResultException is MelneRio.Net's).
namespace MelneRio.DataProvider.Api2.Exceptions { }
