/*
 * Report template model: a name, a description, parameters, datasets and sections, plus a Uid.
 * Each WebViewSection carries a string id, a section type and its type-specific data as an untyped
 * JSON object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Cyleno.Reporter.Shared.Interfaces.WebView;
using System;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.DataSet;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template;

public class WebViewReportTemplate
{
   public string? Name { get; set; }
   public string? Description { get; set; }

   public WebViewTemplateParameter[]? Parameters { get; set; }

   public WebViewDataSet[]? DataSets { get; set; }

   public WebViewSection[]? Sections { get; set; }

   /// <summary>
   /// Guid.Empty unless it is set.
   /// </summary>
   public Guid Uid { get; set; }
}

public class WebViewSection
{
   [JsonProperty("id")]
   public string? Id { get; set; }

   [JsonProperty("type")]
   public WebViewSectionType Type { get; set; }

   /// <summary>
   /// Read from "data" as a raw JObject, so nothing here checks the contents against Type.
   /// </summary>
   [JsonProperty("data")]
   public JObject? Data { get; set; }
}
