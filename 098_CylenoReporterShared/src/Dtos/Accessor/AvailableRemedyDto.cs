/*
 * Carries one remedy's id and its optional description.
 */
using System;

namespace Cyleno.Reporter.Shared.Dtos.Accessor;

public class AvailableRemedyDto {
  public Guid    Id          { get; set; }
  public string? Description { get; set; }
}
