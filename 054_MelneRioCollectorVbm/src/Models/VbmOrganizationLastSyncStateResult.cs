/*
 * Outcome of the last sync; an unassigned value reads as Success.
 */
namespace MelneRio.Collector.Vbm.Models;

public enum VbmOrganizationLastSyncStateResult
{
    Success,
    Error
}
