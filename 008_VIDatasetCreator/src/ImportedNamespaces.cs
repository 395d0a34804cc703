// Namespaces imported by files of this part that declare nothing anywhere in the tree and from
// which the files take no type; declared empty so the using directives resolve.
namespace CommonDataExporter { }
namespace Cyleno.KeyGenerate { }
namespace DBReporter.DTO { }
namespace DBReporter.DBObjects { }
namespace MelneRio.Common { }
