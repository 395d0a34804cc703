namespace MelneRio.Enums
{
    /// <summary>
    /// JobSessionBottleneck of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmJobSessionBottleneck
    {
        NA = 0,
        Detecting = 1,
        Source = 2,
        Target = 3,
    }
}
