/*
 * Writes one log line listing every public property of the runtime type as name:value, with
 * properties marked SensitiveInformation shown as six asterisks instead of their value.
 */
using System.Reflection;
using System.Text;
using Serilog;
using Cyleno.Reporter.Shared.Configurations.Attributes;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Shared.Configurations;

public class BaseProcessConfiguration {
  public void Log(ILogger logger) {
    var builder = new StringBuilder(GetType().Name + " - ");
    foreach (var propInfo in GetType().GetProperties()) {
      var value = propInfo.GetCustomAttribute<SensitiveInformationAttribute>() == null ? propInfo.GetValue(this) : new string('*', 6);
      builder.Append(string.Format(" {0}:{1}", propInfo.Name, value));
    }

    logger.Info(builder.ToString());
  }
}
