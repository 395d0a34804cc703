/*
 * Immutable status report for a background task. All values are set once in the constructor, Error
 * may be null, and SectionsReady lists the int numbers of the sections marked ready.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Dtos.ChamberOfReports;

public class AsyncTaskResponseDto {
  public AsyncTaskResponseDto(AsyncTaskStatus status, Guid taskId, string? error, IReadOnlyCollection<int> sectionsReady) {
    Status        = status;
    TaskId        = taskId;
    Error         = error;
    SectionsReady = sectionsReady;
  }

  public AsyncTaskStatus         Status        { get; }
  public Guid                    TaskId        { get; }
  public string?                 Error         { get; }
  public IReadOnlyCollection<int> SectionsReady { get; }
}
