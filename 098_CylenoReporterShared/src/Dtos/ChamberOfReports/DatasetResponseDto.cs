/*
 * Immutable description of one dataset, made of its id, its start and end times, its collecting
 * state and an optional failure text, all fixed in the constructor.
 */
using System;

namespace Cyleno.Reporter.Shared.Dtos.ChamberOfReports;

public class DatasetResponseDto {
  public DatasetResponseDto(
    Guid id,
    DateTimeOffset startTime,
    DateTimeOffset endTime,
    CollectingStateDto collectingState,
    string? failInfo
  ) {
    Id              = id;
    StartTime       = startTime;
    EndTime         = endTime;
    CollectingState = collectingState;
    FailInfo        = failInfo;
  }

  public Guid              Id              { get; }
  public DateTimeOffset    StartTime       { get; }
  public DateTimeOffset    EndTime         { get; }
  public CollectingStateDto CollectingState { get; }
  public string?           FailInfo        { get; }
}
