using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Newtonsoft.Json;
using Cyleno.Reporter.ReportProcessing.Models.DataSet;
using Cyleno.Reporter.Shared.Infos.DataSetInfo;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.DataSet
{
    /// <summary>
    /// Dataset has the same concept as rdldata.DataSet.<br/>
    /// DataSets are the message about what report should do with data. <br/>
    /// DataSet contains Query which read data from the storage. Query runs with parameters (never user input).<br/>
    /// DataSet may contain filter to select data on the report level, not query level (qctually from the readed data). <br/>
    /// DataSet may contain sort to define data sort by columns order on the report level, not query level (qctually from the readed data). <br/>
    /// </summary>
    public class WebViewDataSet : IDataSet
    {
        /// <summary>
        /// The IDataSet members are marked JsonIgnore so they are not serialized alongside the
        /// JSON-bound properties they simply return.
        /// </summary>
        [JsonIgnore]
        public string DataSetName => Name;
        [JsonIgnore]
        public IDataSetQuery DataSetQuery => Query;
        /// <summary>
        /// Exposes the Fields array as read-only through the interface. It is null when "fields" is
        /// absent from the JSON.
        /// </summary>
        [JsonIgnore]
        public IReadOnlyList<IDataSetField> DataSetFields => Fields;

        /// <summary>
        /// The properties below are bound to the dataset JSON. Options carries report-level
        /// settings that apply to the data after it is read, not to the query.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("fields")]
        public WebViewField[] Fields { get; set; }
        [JsonProperty("query")]
        public WebViewQuery Query { get; set; }
        [JsonProperty("options")]
        public DataSetOptions Options { get; set; }
    }
}
