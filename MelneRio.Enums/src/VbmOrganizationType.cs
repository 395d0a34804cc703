namespace MelneRio.Enums
{
    /// <summary>
    /// OrganizationType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmOrganizationType
    {
        O365 = 0,
        OnPremises = 1,
        Hybrid = 2,
        Service = 3,
    }
}
