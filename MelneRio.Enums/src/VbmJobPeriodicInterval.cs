namespace MelneRio.Enums
{
    /// <summary>
    /// JobPeriodicInterval of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// The 7 converter names the intervals Minutes5..Hours8 and the 8 converter Min5..Hour12; the
    /// short names are the same values.
    /// </summary>
    public enum VbmJobPeriodicInterval
    {
        Minutes5 = 0,
        Minutes10 = 1,
        Minutes15 = 2,
        Minutes30 = 3,
        Hours1 = 4,
        Hours2 = 5,
        Hours4 = 6,
        Hours8 = 7,
        Hour12 = 8,
        Min5 = Minutes5,
        Min10 = Minutes10,
        Min15 = Minutes15,
        Min30 = Minutes30,
        Hour1 = Hours1,
        Hour2 = Hours2,
        Hour4 = Hours4,
        Hour8 = Hours8,
    }
}
