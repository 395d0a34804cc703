/*
 * License summary made of edition flags, a status message, and VM and agent exceed counts held as
 * long values.
 */
namespace Cyleno.Reporter.Shared.Dtos.Accessor;

public class LicenseUsageExDto {
  public bool IsFreeEdition { get; set; }
  public bool IsFullLicense { get; set; }
  public string StatusMessage { get; set; }
  public long VmExceed { get; set; }
  public long AgentExceed { get; set; }
}
