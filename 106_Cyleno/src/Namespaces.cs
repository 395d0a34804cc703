// Namespaces that the retriever's files import and take no type from; declared here so the imports
// resolve (a namespace without a type is not visible to other assemblies).
namespace Cyleno.Retriever.TaskThreads.EnumeratingThread.EvteTo { }
namespace Cyleno.Retriever.TaskThreads.EnumeratingThread.EvteTo.MetricsRetrievers { }
namespace Cyleno.Visoap.Deep { }
namespace Cyleno.Reporter.Shared.caldeRex_Objects { }
namespace DBCommon.ComponentModel { }
namespace DBCommon.Enums { }
namespace DBCommon.TaskThreads { }
namespace DataCollector { }
namespace DataSetCreator { }
namespace Evteto.Calderex.Client { }
namespace Evteto.Calderex.Vim.Algorithms { }
namespace MelneRio.Patterns { }
namespace SelvoVio.Contracts.Model { }
namespace SelvoVio.Model { }
namespace SelvoVio.Net { }
namespace SelvoVio.Net.Extensions { }
namespace SelvoVio.Psc { }
