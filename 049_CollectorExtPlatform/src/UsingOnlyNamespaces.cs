// Namespaces that files of this part import and take no type from; they are declared nowhere else.
namespace Collector.ExtPlatform.Database { }
namespace Collector.ExtPlatform.Connect_Structures { }
namespace Collector.ExtPlatform.Expander { }
namespace Collector.ExtPlatform.Expander._Connect { }
namespace Collector.ExtPlatform.Expander.UpdStructures { }
namespace Collector.Nutanix.Impl { }
namespace Collector.ExtPlatform.AwsInfo.Exceptions { }
namespace Collector.ExtPlatform.Agent { }
namespace Collector.ExtPlatform.ComModels.ExtPlatformModels { }
namespace Collector.ExtPlatform.InventoryModels { }
namespace MelneRio.Collector.Foundation.Database { }
namespace MelneRio.Collector.Sql { }
namespace MelneRio.Collector.Tasks { }
namespace Cyleno.Net { }
namespace Cyleno.StructuredLogging.Configuration { }
namespace Collector.ExtPlatform.Interfaces.Database { }
namespace Collector.ExtPlatform.Foundation { }
