/*
 * Session, export format and user values with ReportsId held as a string;
 * BaseProcessConfiguration.Log prints every property unmasked.
 */
using System;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Configurations;

public class ReportingFolderConfiguration : BaseProcessConfiguration {
  public string            ReportsId           { get; set; }
  public int               SessionId           { get; set; }
  public ReportRenderFormats ExportFormat      { get; set; }
  public string            UserSid             { get; set; }
  public DateTime          SessionStartTime    { get; set; }
}
