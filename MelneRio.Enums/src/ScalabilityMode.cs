namespace MelneRio.Enums
{
    /// <summary>
    /// Scalability mode of the deployment, as the data providers and the settings tool use it; Typical and Advanced
    /// are the 0 and 1 of the stored setting (SelvoVio), Backup is the proto's BackupOnly (2).
    /// </summary>
    public enum ScalabilityMode
    {
        Typical = 0,
        Advanced = 1,
        Backup = 2,
        // Named by the Hyper-V provider (060); its stored number is unknown (the next free one).
        OnlyInfrastructureWithoutVmGuestInfo = 3,
    }
}
