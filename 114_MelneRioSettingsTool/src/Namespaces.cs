// The tool's files import these namespaces and take no type from them; declared here so the imports resolve.
namespace MelneRio.SettingsTool.Annotations { }
namespace MelneRio.SettingsTool.Clients { }
namespace SelvoVio.Net { }
