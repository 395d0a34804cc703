// Namespaces imported by files of this part from which the files take no type and that no file of the
// tree declares; declared empty so the using directives resolve.
namespace BaseSet { }
namespace Cyleno.Retriever.Common { }
namespace Cyleno.Retriever.WMI.Inventory { }
namespace Utilities.Extensions { }
