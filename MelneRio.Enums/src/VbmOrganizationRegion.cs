namespace MelneRio.Enums
{
    /// <summary>
    /// OrganizationRegion of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmOrganizationRegion
    {
        Worldwide = 0,
        Germany = 1,
        China = 2,
        USDefence = 3,
        USGovernment = 4,
    }
}
