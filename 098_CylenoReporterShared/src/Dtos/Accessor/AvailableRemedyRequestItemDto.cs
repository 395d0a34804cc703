/*
 * One triggered alarm id paired with a Source string.
 */
namespace Cyleno.Reporter.Shared.Dtos.Accessor;

public class AvailableRemedyRequestItemDto {
  public long   TriggeredAlarmId { get; set; }
  public string Source           { get; set; } = null!;
}
