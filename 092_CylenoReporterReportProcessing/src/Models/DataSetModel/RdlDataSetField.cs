/*
 * Reads one Field element: the Name attribute plus the text of the first DataField, TypeName and
 * Value children, matched by local name. Any missing part becomes null. Through the interface,
 * Name is exposed as FieldName, DataField as FieldTitle and TypeName as FieldType.
 */
using System.Linq;
using System.Xml.Linq;
using Cyleno.Reporter.ReportProcessing.Models.DataSet;

namespace Cyleno.Reporter.ReportProcessing.Models.DataSetModel;

public class RdlDataSetField : IDataSetField
{
    public string FieldName => Name;
    public string FieldTitle => DataField;
    public string FieldType => TypeName;

    public string Name { get; }
    public string DataField { get; }
    public string TypeName { get; }
    public string Value { get; }

    private RdlDataSetField(string filedName, string dataField, string typeName, string value)
    {
        Name = filedName;
        DataField = dataField;
        TypeName = typeName;
        Value = value;
    }

    public static RdlDataSetField FromXml(XElement element)
    {
        string fieldName = element.Attribute("Name")?.Value;
        string dataField = element.Elements().FirstOrDefault(e => e.Name.LocalName.Equals("DataField"))?.Value;
        string typeName = element.Elements().FirstOrDefault(e => e.Name.LocalName.Equals("TypeName"))?.Value;
        string value = element.Elements().FirstOrDefault(e => e.Name.LocalName.Equals("Value"))?.Value;
        return new RdlDataSetField(fieldName, dataField, typeName, value);
    }
}
