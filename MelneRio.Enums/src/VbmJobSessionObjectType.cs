namespace MelneRio.Enums
{
    /// <summary>
    /// JobSessionObjectType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmJobSessionObjectType
    {
        Group = 0,
        User = 1,
        Site = 2,
        Team = 3,
        Computer = 4,
    }
}
