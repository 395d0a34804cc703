namespace MelneRio.Enums
{
    /// <summary>
    /// Maintenance mode of a datastore; the numbers are those of its gRPC contract (MelneRio.Proto.VwDatastoreMaintenanceMode).
    /// </summary>
    public enum VwDatastoreMaintenanceMode
    {
        Unknown = 0,
        Normal = 1,
        EnteringMaintenance = 2,
        InMaintenance = 3,
    }
}
