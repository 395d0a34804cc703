using JetBrains.Annotations;
using Newtonsoft.Json;
using System.Collections.Generic;
using Cyleno.Reporter.ReportProcessing.Models.DataSet;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.DataSet
{
    /// <summary>
    /// Describes how to execute query / create SQL statement for particular DataSet.
    /// </summary>
    public class WebViewQuery : IDataSetQuery
    {
        /// <summary>
        /// The IDataSetQuery members return the JSON-bound properties. JsonIgnore stops them being
        /// written a second time under their interface names.
        /// </summary>
        [JsonIgnore] public string QueryDataSourceName => DataSourceName;
        [JsonIgnore] public string QueryCommandText => CommandText;
        [JsonIgnore] public string QueryCommandType => CommandType;
        /// <summary>
        /// Returns the same Parameters list, typed as a read-only view. Null when "queryParameters"
        /// is missing.
        /// </summary>
        [JsonIgnore] public IReadOnlyList<IDataSetParameter> QueryParameters => Parameters;

        /// <summary>
        /// CommandType and CommandText are kept as raw strings. Their meaning is left to whatever
        /// runs the query for the named data source.
        /// </summary>
        [JsonProperty("dataSourceName")]
        public string DataSourceName { get; set; }
        [JsonProperty("commandType")]
        public string CommandType { get; set; }
        [JsonProperty("commandText")]
        public string CommandText { get; set; }
        /// <summary>
        /// Parameters are bound to the query by name, so every name must match a placeholder in
        /// CommandText.
        /// </summary>
        [JsonProperty("queryParameters")]
        public List<WebViewQueryParameter> Parameters { get; set; }
    }

    /// <summary>
    /// Defines query parameter value.
    /// </summary>
    [PublicAPI]
    public class WebViewQueryParameter : IDataSetParameter
    {
        /// <summary>
        /// Gets or sets the name of the parameter. The name must match the name of the parameter used in Query commandText.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the value associated with the parameter.
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; set; }
    }
}
