/*
 * Describes one parameter type: file contents held in memory as byte arrays next to their file
 * names, plus flags and data sources. No property has an initialiser, so collections and arrays
 * are null until set.
 */
using DBReporter.Extension_Module.Models.DataSources;
using System.Collections.Generic;

namespace DBReporter.Extension_Module.Models.Parameters
{
    public class ParameterTypeModel
    {
        public string Name { get; set; }
        public string Behavior { get; set; }
        public byte[] SourceFileContent { get; set; }
        public string SourceFileName { get; set; }
        public byte[] CssFileContent { get; set; }
        public string CssFileName { get; set; }
        public bool HasExternalStore { get; set; }
        public bool HasSaveProcedure { get; set; }
        public string UiType { get; set; }
        public List<DataSourceModel> DataSources { get; set; }
    }
}
