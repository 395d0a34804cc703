// Namespaces that Facade files import and take no type from (the contract's types are in MelneRio.Collector);
// no part declares them.
namespace MelneRio.Collector.Interface { }
namespace MelneRio.Collector.Interfaces.Tasks { }
namespace MelneRio.Collector.Interfaces.Measures { }
namespace MelneRio.Tasks { }
