// Namespaces imported by files of this part that declare nothing anywhere in the tree and from
// which the files take no type; declared empty so the using directives resolve.
namespace Cyleno.VBR.SqlDBAdapter { }
namespace Cyleno.Reporter.DataSetLib { }
namespace DataSetLib { }
namespace DataSetLib.CommonDAs { }
namespace DataSetLib.DataSets { }
namespace DataSetLib.Implementation { }
namespace Utilities.Types { }
namespace DBReporter.Shared { }
namespace DBReporter.Extension_Module.Widgets { }
namespace DBReporter.Extension_Module.WidgetsPack { }
namespace DBReporter.Extension_Module.Models.Properties { }
namespace DBReporter.DataBaseObjects { }
namespace DBReporter.DataAdapters.Dashboard { }
namespace MelneRio.Enums.VMs { }
namespace MelneRio.Enums.ConfigItems { }
namespace ReportingFramework.Data { }
namespace Reporter.Shared { }
namespace Reporter.Shared.Cyleno1 { }
namespace Reporter.Common.SettingsManagement.LicenseServiceManagement { }
namespace Reporter.Common.ReportingDB.BackupConfigurationManagement { }
namespace DBScriptsStream { }
