/*
 * Report, session, export format and user values for one reporting run;
 * BaseProcessConfiguration.Log prints each of them unmasked, since none carries
 * SensitiveInformation.
 */
using System;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Configurations;

public class ReportingConfiguration : BaseProcessConfiguration {
  public bool              DontCheckLicense   { get; set; }
  public int               ReportId           { get; set; }
  public int               SessionId          { get; set; }
  public DateTime          SessionStartTime   { get; set; }
  public ReportRenderFormats ExportFormat     { get; set; }
  public string            UserSid            { get; set; }
}
