// Namespaces that files of this part import without taking a type from them: declared empty so that the usings resolve.
namespace MelneRio.Enums.Vbm { }
namespace MelneRio.Collector.Util { }
namespace MelneRio.Collector.Vbm.Config { }
namespace MelneRio.Collector.Vbm.Rest.Soap { }
namespace MelneRio.Collector.Vbm.CollectorModels.Infrastructure { }
namespace MelneRio.Collector.Vbm.Extensions { }
