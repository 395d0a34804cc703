/*
 * Binds a parameter's value source to JSON keys: the dataset to read, its key and label columns,
 * the parameter name it fills, an operation string and the postfix type and part.
 */
using Newtonsoft.Json;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters.Postfix;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters;

public class WebViewDataSetValueSource
{
   /// <summary>
   /// The C# names differ from the JSON keys: KeyField is read from "dsField" and ValueField from
   /// "labelField".
   /// </summary>
   [JsonProperty("dsField")]
   public WebViewParameterColumn KeyField { get; set; }

   [JsonProperty("labelField")]
   public WebViewParameterColumn ValueField { get; set; }

   [JsonProperty("paramField")]
   public string ParameterName { get; set; }

   [JsonProperty("dataset")]
   public string DataSet { get; set; }

   [JsonProperty("operation")]
   public string Operation { get; set; }

   [JsonProperty("postfixType")]
   public WebViewParameterPostfixType PostfixType { get; set; }

   [JsonProperty("postfixPart")]
   public WebViewPostfixPart PostfixPart { get; set; }
}
