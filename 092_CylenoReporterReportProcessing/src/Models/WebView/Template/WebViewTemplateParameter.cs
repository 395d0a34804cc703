/*
 * Template parameter: a name, a data type and a default value as strings, a prompt, and whether
 * null is allowed.
 */
namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template;

public class WebViewTemplateParameter
{
   public string? Name { get; set; }

   public string? DataType { get; set; }

   public string? DefaultValue { get; set; }

   public string? Prompt { get; set; }

   public bool Nullable { get; set; }
}
