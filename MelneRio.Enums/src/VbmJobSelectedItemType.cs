namespace MelneRio.Enums
{
    /// <summary>
    /// JobSelectedItemType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmJobSelectedItemType
    {
        Group = 0,
        User = 1,
        Site = 2,
        PartialOrganization = 3,
        PersonalSite = 4,
        OneDriveFolders = 5,
        Team = 6,
    }
}
