/*
 * Builds a data set model from a DataSet XML element: its Name attribute, the first Query child
 * parsed by RdlQuery.FromXml, and every Field child of the first Fields element. Children are
 * matched by local name only, so their XML namespace is ignored. A missing part leaves a null
 * name, a null query or an empty field list, and the interface members return these same values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Cyleno.Reporter.ReportProcessing.Models.DataSet;

namespace Cyleno.Reporter.ReportProcessing.Models.DataSetModel;

public class RdlDataSet : IDataSet
{
    public string DataSetName => Name;
    public IDataSetQuery DataSetQuery => Query;
    public IReadOnlyList<IDataSetField> DataSetFields => Fields;

    public string Name { get; }
    public RdlQuery Query { get; }
    public IReadOnlyList<RdlDataSetField> Fields { get; }

    private RdlDataSet(string name, RdlQuery query, IReadOnlyList<RdlDataSetField> fields)
    {
        Name = name;
        Query = query;
        Fields = fields;
    }

    public static RdlDataSet FromXml(XElement element)
    {
        string dataSetName = element.Attribute("Name")?.Value;
        RdlQuery rdlQuery = null;
        XElement queryElement = element.Elements().FirstOrDefault(e => e.Name.LocalName.Equals("Query"));
        if (queryElement != null)
        {
            rdlQuery = RdlQuery.FromXml(queryElement);
        }

        XElement fieldsElement = element.Elements().FirstOrDefault(e => e.Name.LocalName.Equals("Fields"));
        List<RdlDataSetField> fields = new();
        if (fieldsElement != null)
        {
            // Field order follows document order; other child elements of Fields are skipped.
            foreach (var item in fieldsElement.Elements().Where(e => e.Name.LocalName.Equals("Field")))
            {
                fields.Add(RdlDataSetField.FromXml(item));
            }
        }
        return new RdlDataSet(dataSetName, rdlQuery, fields);
    }
}
