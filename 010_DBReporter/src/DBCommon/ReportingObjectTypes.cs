namespace DBCommon
{
    /// <summary>
    /// What a reporting task delivers; stored as a number in ReportingObjectType (the scheduler
    /// migration in 087 reads 0 = SSRS, 1 = Folder, 2 = VMR, 3 = Dashboard).
    /// </summary>
    public enum ReportingObjectTypes
    {
        Unknown = -1,
        SSRS = 0,
        Folder = 1,
        VMR = 2,
        Dashboard = 3
    }
}
