/*
 * Carries only a session id, logged through BaseProcessConfiguration.Log.
 */
namespace Cyleno.Reporter.Shared.Configurations;

public class ReportingLicenseConfiguration : BaseProcessConfiguration {
  public int SessionId { get; set; }
}
