/*
 * Describes a data source in a pack, read from XML. Name, alias, type and flags come from
 * attributes. Parameters, static key/value rows and field definitions each come from a wrapper
 * element holding repeated items.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Cyleno.Reporter.Shared.Infos.DataSources;

namespace Cyleno.Reporter.PackInstaller.Models.PackModels.DataSources;

#nullable disable
public class DataSourceModel
{
    public DataSourceModel()
    {
        Parameters = new List<DataSourceParameterModel>();
    }

    [XmlAttribute("DataSourceName")]
    public string Name { get; set; }

    [XmlAttribute("DataSourceAlias")]
    public string Alias { get; set; }

    [XmlAttribute("DataSourceType")]
    public DataSourceType Type { get; set; }

    [XmlAttribute("RequireParameters")]
    public bool IsRequireParameters { get; set; }

    [XmlAttribute("AllItemsValue")]
    public string AllItemsValue { get; set; }

    [XmlArray("DataSourceParameters")]
    [XmlArrayItem("DataSourceParameter", typeof(DataSourceParameterModel))]
    public List<DataSourceParameterModel> Parameters { get; set; }

    /// <summary>
    /// Unlike Parameters, this list and DataSourceFields get no constructor default. Callers can't
    /// count on a non-null list when the wrapper element is missing.
    /// </summary>
    [XmlArray("DataSourceStaticData")]
    [XmlArrayItem("DataSourceStaticDataRow", typeof(DataSourceStaticDataModel))]
    public List<DataSourceStaticDataModel> StaticData { get; set; }

    [XmlArray("DataSourceFields")]
    [XmlArrayItem("DataSourceField", typeof(DataSourceFieldModel))]
    public List<DataSourceFieldModel> DataSourceFields { get; set; }
}
