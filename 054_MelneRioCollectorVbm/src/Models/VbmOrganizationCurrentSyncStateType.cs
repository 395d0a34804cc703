/*
 * Kind of the current sync, incremental or full; the zero default is Incremental.
 */
namespace MelneRio.Collector.Vbm.Models;

public enum VbmOrganizationCurrentSyncStateType
{
    Incremental,
    Full
}
