/*
 * Builds a node.exe command line that runs a script under WebView\lib beside this assembly.
 * GetArgumentString starts with the quoted script path and appends each public property with a
 * non-empty value as --name "value", with the first letter of the name lowered, so OutputFilePath
 * becomes --outputFilePath. All four properties are fixed in the constructor, and GetProgramPath
 * returns node.exe with no folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Cyleno.Reporter.Shared.Configurations;

public class WebViewExportConfig : BaseProcessConfiguration {
  private const string WebViewScript = "WebView\\lib\\cli.js";
  private const string ProgramName   = "node.exe";

  public string OutputFilePath { get; }
  public string ConfigPath     { get; }
  public string BaseDataUrl    { get; }
  public string RefreshToken   { get; }

  public WebViewExportConfig(string outputFilePath, string configurationPath, string baseUrl, string refreshToken) {
    OutputFilePath = outputFilePath;
    ConfigPath     = configurationPath;
    BaseDataUrl    = baseUrl;
    RefreshToken   = refreshToken;
  }

  public string GetProgramPath() {
    return ProgramName;
  }

  public string GetArgumentString() {
    var properties = GetType().GetProperties();

    var scriptPath = GetExecutablePath(WebViewScript);
    var builder    = new StringBuilder("\"" + scriptPath + "\"");

    foreach (var propInfo in properties) {
      // Strings are used as they are, other values go through ToString, and null becomes empty, so
      // that property is skipped.
      var value = propInfo.GetValue(this, null) as string ?? (propInfo.GetValue(this, null)?.ToString() ?? string.Empty);
      if (!string.IsNullOrEmpty(value)) {
        var segment = " --" + ToLowerFirstLetter(propInfo.Name) + " \"" + value + "\"";
        builder.Append(segment);
      }
    }

    return builder.ToString();
  }

  public static string ToLowerFirstLetter(string input) {
    if (string.IsNullOrEmpty(input)) {
      return input;
    }

    // Example: "ConfigPath" becomes "configPath"; only the first character changes.
    return new string(input.Skip(1).Prepend(char.ToLower(input[0])).ToArray());
  }

  private static string GetExecutablePath(string relativeReportingPath) {
    return Path.Combine(Path.GetDirectoryName(typeof(WebViewExportConfig).Assembly.Location) ?? string.Empty, relativeReportingPath);
  }
}
