// Namespaces that files of this part import and take no type from; declared here so the imports resolve.
namespace Net.Security { }
namespace VISoap.Interpreters { }
namespace Cyleno.Visoap.TagsRetriever.Sso { }
namespace Cyleno.EvteToViServices { }
namespace Cyleno.Backup.EvteTo.VimApi.LookupService { }
