/*
 * Identifies a triggered alarm by its long id only.
 */
namespace Cyleno.Reporter.Shared.Dtos.Accessor;

public class TriggeredAlarmDto {
  public long Id { get; set; }
}
