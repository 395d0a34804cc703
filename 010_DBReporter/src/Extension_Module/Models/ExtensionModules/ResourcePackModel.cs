/*
 * Describes a resource pack with its metadata and parameter types. ExtensionModuleType is kept as
 * a raw byte, and ParameterTypes has no initialiser, so it is null unless assigned.
 */
using DBReporter.Extension_Module.Models.Parameters;
using System.Collections.Generic;

namespace DBReporter.Extension_Module.Models.ExtensionModules
{
    public class ResourcePackModel
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Signature { get; set; }
        public string Uid { get; set; }
        public int Version { get; set; }
        public int Order { get; set; }
        public byte ExtensionModuleType { get; set; }
        public bool Basic { get; set; }
        public bool FreeVersion { get; set; }
        public IEnumerable<ParameterTypeModel> ParameterTypes { get; set; }
    }
}
