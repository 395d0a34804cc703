// PropertyRetriever.cs and ScVmmInventoryBuilder.cs import this namespace and take no type from it.
namespace MelneRio.SL { }
