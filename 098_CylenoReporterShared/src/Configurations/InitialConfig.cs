/*
 * Converts the startup settings to and from a command line of the form -Name:"value".
 * GetArgumentString emits each property that has a public getter and setter and a non-null value.
 * TryParseArguments splits each argument at its first colon, strips spaces and dashes from the
 * name and quotes from the value, then sets the matching properties. A value that fails to convert
 * is logged and skipped, leaving that property at its default, while a malformed argument list
 * fails the whole parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Serilog;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Shared.Configurations;

public class InitialConfig {
  private const    char            SplitSymbol = ':';
  static  readonly ILogger         Log         = LogProvider.GetLogger();

  public ExecutionType ExecutionType          { get; set; }
  public string        LogName                { get; set; }
  public int           WebApiPort             { get; set; }
  public string        SecretKey              { get; set; }
  public string        ConfigurationStoreKey  { get; set; }

  public string GetProgramPath(string relativeReportingPath) {
    // Resolves the path against the folder that holds this assembly; if no folder name comes back,
    // the relative path is used as given.
    return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(InitialConfig).Assembly.Location) ?? string.Empty, relativeReportingPath);
  }

  public string GetArgumentString() {
    var builder = new StringBuilder();
    foreach (var propInfo in GetType().GetProperties()) {
      if (!IsValidProperty(propInfo) && !string.Equals(propInfo.Name, "ExecutionType", StringComparison.Ordinal)) {
        continue;
      }

      var value = propInfo.GetValue(this, null);
      // Any non-null value is written, an empty string included.
      if ((value is string txt && !string.IsNullOrEmpty(txt) || value != null)) {
        builder.Append(string.Format(" -{0}{1}\"{2}\"", propInfo.Name, SplitSymbol.ToString(), value));
      }
    }

    return builder.ToString().TrimStart();
  }

  public static InitialConfig TryParseArguments(string[] args) {
    IDictionary<string, string> dic;
    try {
      // An argument without a colon makes Substring throw, and a name that repeats after spaces
      // and dashes are stripped makes ToDictionary throw; both end in the catch. Example:
      // -WebApiPort:"8080" gives key WebApiPort and value 8080.
      dic = args.Select(a => new KeyValuePair<string, string>(a.Substring(0, a.IndexOf(InitialConfig.SplitSymbol)), a.Substring(a.IndexOf(InitialConfig.SplitSymbol) + 1))).ToDictionary(k => k.Key.Replace(" ", string.Empty).Replace("-", string.Empty), v => v.Value.Trim('"'));
    } catch (Exception ex) {
      Log.Error(ex, "Cannot parse argument parameters");
      Console.WriteLine("Cannot parse argument parameters");
      throw new ArgumentException("args");
    }

    var config = Activator.CreateInstance<InitialConfig>();
    foreach (var propInfo in typeof(InitialConfig).GetProperties()) {
      if (!IsValidProperty(propInfo) || !dic.ContainsKey(propInfo.Name)) {
        continue;
      }

      try {
        // Enums are parsed by member name or number; other types go through Convert.ChangeType, so
        // "8080" becomes the int 8080.
        object value = propInfo.PropertyType.IsEnum ? Enum.Parse(propInfo.PropertyType, dic[propInfo.Name]) : Convert.ChangeType(dic[propInfo.Name], propInfo.PropertyType);
        propInfo.SetValue(config, value);
      } catch (Exception ex) {
        Log.Warn(ex, "Cannot set value='" + dic[propInfo.Name] + "' to property with name='" + propInfo.Name + "'" + string.Format(" and type='{0}'", propInfo.PropertyType));
      }
    }

    return config;
  }

  /// <summary>
  /// Admits only properties whose getter and setter are both public; CanRead and CanWrite alone
  /// would also pass non-public accessors.
  /// </summary>
  private static bool IsValidProperty(PropertyInfo propertyInfo) {
    if (!propertyInfo.CanWrite || !propertyInfo.CanRead) {
      return false;
    }

    var getMethod = propertyInfo.GetGetMethod(false);
    var setMethod = propertyInfo.GetSetMethod(false);
    return getMethod != null && setMethod != null;
  }
}
