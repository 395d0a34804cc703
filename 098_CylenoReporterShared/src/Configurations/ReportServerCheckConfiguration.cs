/*
 * Settings for a report server check; BaseProcessConfiguration.Log prints them all and masks
 * Password through its SensitiveInformation mark.
 */
using Cyleno.Reporter.Shared.Configurations.Attributes;

namespace Cyleno.Reporter.Shared.Configurations;

public class ReportServerCheckConfiguration : BaseProcessConfiguration {
  public string ReportServerUrl { get; set; }
  public string Domain          { get; set; }
  public string Username        { get; set; }
  [SensitiveInformation]
  public string Password        { get; set; }
  public int    Timeout         { get; set; }
}
