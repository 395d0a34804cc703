/*
 * Reads a dataset field's JSON "name", "title" and "type" into string properties and exposes the
 * same values to IDataSetField through read-only pass-through properties.
 */
using JetBrains.Annotations;
using Newtonsoft.Json;
using System;

using Cyleno.Reporter.ReportProcessing.Models.DataSet;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.DataSet
{
    /// <summary>
    /// Class describes Dataset field.
    /// </summary>
    public class WebViewField : IDataSetField
    {
        /// <summary>
        /// JsonIgnore keeps these interface pass-throughs out of serialized JSON, so each value is
        /// written once, under its lowercase key.
        /// </summary>
        [JsonIgnore]
        public string FieldName => Name;
        [JsonIgnore]
        public string FieldTitle => Title;
        [JsonIgnore]
        public string FieldType => Type;

        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("title")]
        public string Title { get; set; }
        [JsonProperty("type")]
        public string Type { get; set; }
    }
}
