/*
 * Gives a dispenser's availability status, with explicit values zero through two.
 */
namespace MelneRio.Collector.Foundation.Apus.Connection;

#region DispenserStatus

public enum DispenserStatus
{
    Available = 0,
    Unavailable = 1,
    AccessDenied = 2
}

#endregion
