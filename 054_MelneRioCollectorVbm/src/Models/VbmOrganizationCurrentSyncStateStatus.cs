/*
 * Status of an organization's current sync; an unassigned value reads as Queued.
 */
namespace MelneRio.Collector.Vbm.Models;

public enum VbmOrganizationCurrentSyncStateStatus
{
    Queued,
    Running
}
