/*
 * Describes a parameter type from a pack: its name, UI type, behavior, attached source and CSS
 * files, and the value and tree type names. It also carries flags for an external store and a save
 * procedure, and a list of data sources read from a "DataSources" wrapper. The constructor starts
 * that list empty so a type without data sources has no null list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Cyleno.Reporter.PackInstaller.Models.PackModels.DataSources;

namespace Cyleno.Reporter.PackInstaller.Models.PackModels.Parameters;

#nullable disable
public class TemplateParameterTypeModel
{
    public TemplateParameterTypeModel()
    {
        DataSources = new List<DataSourceModel>();
    }

    [XmlAttribute("Name")]
    public string Name { get; set; }

    [XmlAttribute("UIType")]
    public string UiType { get; set; }

    [XmlAttribute("Behavior")]
    public string Behavior { get; set; }

    [XmlAttribute("SourceCode")]
    public string SourceFileName { get; set; }

    [XmlAttribute("CSS")]
    public string StyleFileName { get; set; }

    [XmlArray("DataSources")]
    [XmlArrayItem("DataSource", typeof(DataSourceModel))]
    public List<DataSourceModel> DataSources { get; set; }

    [XmlAttribute("HasExternalStore")]
    public bool HasExternalStore { get; set; }

    [XmlAttribute("HasSaveProcedure")]
    public bool HasSaveProcedure { get; set; }

    [XmlAttribute("TreeTypeName")]
    public string TreeTypeName { get; set; }

    [XmlAttribute("ValueType")]
    public string ValueType { get; set; }
}
