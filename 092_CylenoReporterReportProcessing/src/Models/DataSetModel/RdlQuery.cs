/*
 * Parses a Query element into data source name, command text, command type and parameters,
 * matching children by local name only. The command type is read case-insensitively into
 * QueryCommandType and falls back to Text when it is absent or not recognised. Each QueryParameter
 * child of the first QueryParameters element becomes a name/value pair from its Name attribute and
 * Value child. The interface members expose these values, with the command type as its enum name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Cyleno.Reporter.ReportProcessing.Models.DataSet;

namespace Cyleno.Reporter.ReportProcessing.Models.DataSetModel;

public class RdlQuery : IDataSetQuery
{
    public string QueryDataSourceName => Name;
    public string QueryCommandType => Type.ToString();
    public string QueryCommandText => Text;
    public IReadOnlyList<IDataSetParameter> QueryParameters => Parameters;

    public string Name { get; }
    public string Text { get; }
    public QueryCommandType Type { get; }
    public IReadOnlyList<RdlQueryParameter> Parameters { get; }

    private RdlQuery(string name, string text, QueryCommandType type, IReadOnlyList<RdlQueryParameter> parameters)
    {
        Name = name;
        Text = text;
        Type = type;
        Parameters = parameters;
    }

    public static RdlQuery FromXml(XElement element)
    {
        string commandText = element.Elements().FirstOrDefault(e => e.Name.LocalName.Equals("CommandText"))?.Value;
        string commandTypeText = element.Elements().FirstOrDefault(e => e.Name.LocalName.Equals("CommandType"))?.Value;
        string dataSourceName = element.Elements().FirstOrDefault(e => e.Name.LocalName.Equals("DataSourceName"))?.Value;

        // Enum.TryParse also accepts numeric text, so a number parses even when no member has that
        // value.
        var commandType = Enum.TryParse(commandTypeText, ignoreCase: true, out QueryCommandType ct)
            ? ct
            : DataSetModel.QueryCommandType.Text;

        List<RdlQueryParameter> parameters = new();
        XElement parametersElement = element.Elements().FirstOrDefault(e => e.Name.LocalName.Equals("QueryParameters"));
        if (parametersElement != null)
        {
            foreach (var queryElement in parametersElement.Elements().Where(e => e.Name.LocalName.Equals("QueryParameter")))
            {
                parameters.Add(new RdlQueryParameter
                {
                    Value = queryElement.Elements().FirstOrDefault(e => e.Name.LocalName.Equals("Value"))?.Value,
                    Name = queryElement.Attribute("Name")?.Value
                });
            }
        }

        return new RdlQuery(dataSourceName, commandText, commandType, parameters);
    }
}
