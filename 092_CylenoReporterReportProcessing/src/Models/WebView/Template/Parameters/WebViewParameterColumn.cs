/*
 * Parameter column record that adds nothing to the shared WebViewColumn record it inherits.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters
{
   public record WebViewParameterColumn : Common.WebViewColumn
   {
   }
}
