// Namespaces that Apus files import and take no type from; no part declares them.
namespace Cyleno.DM.Common.Utils { }
namespace MelneRio.Collector.Foundation.Apus.Exceptions { }
namespace MelneRio.Collector.Foundation.Apus.Instance.Property { }
namespace MelneRio.Collector.Foundation.Apus.Status { }
namespace MelneRio.Collector.Foundation.Apus.Resource.Key { }
namespace MelneRio.Collector.Foundation.Apus.Resource.Key.Lower.Bound { }
namespace MelneRio.Collector.Foundation.Apus.Resource.Key.Upper.Bound { }
namespace MelneRio.Collector.Foundation.Apus.Resource.Scale { }
namespace MelneRio.Collector.Foundation.Apus.Resource.Table { }
