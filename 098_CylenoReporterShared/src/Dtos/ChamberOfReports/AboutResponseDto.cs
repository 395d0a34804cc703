/*
 * Response carrying a Guid id and a DateTimeOffset timestamp.
 */
using System;

namespace Cyleno.Reporter.Shared.Dtos.ChamberOfReports;

public class AboutResponseDto {
  public Guid           Id       { get; set; }
  public DateTimeOffset DateTime { get; set; }
}
