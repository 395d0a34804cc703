/*
 * Holds the items sent in one remedy request, each pairing an alarm id with a source.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Dtos.Accessor;

public class AvailableRemedyRequestDto {
  public IEnumerable<AvailableRemedyRequestItemDto> Items { get; set; }
}
