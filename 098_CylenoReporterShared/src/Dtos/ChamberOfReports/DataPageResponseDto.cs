/*
 * One page of untyped items plus a separate total count, both fixed when the object is
 * constructed.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Dtos.ChamberOfReports;

public class DataPageResponseDto {
  public DataPageResponseDto(IReadOnlyCollection<object> items, int totalCount) {
    Items       = items;
    TotalCount  = totalCount;
  }

  public IReadOnlyCollection<object> Items      { get; }
  public int                         TotalCount { get; }
}
