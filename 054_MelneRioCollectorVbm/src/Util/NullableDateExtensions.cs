namespace MelneRio.Collector.Vbm.Util;

/// <summary>
/// The smaller or larger of two optional dates, as Utils.Min/Max, written as calls on the first one;
/// a missing date gives the other.
/// </summary>
internal static class NullableDateExtensions
{
    public static DateTimeOffset? Min(this DateTimeOffset? x, DateTimeOffset? y) => Utils.Min(x, y);

    public static DateTimeOffset? Min(this DateTimeOffset x, DateTimeOffset? y) => Utils.Min(x, y);

    public static DateTimeOffset? Max(this DateTimeOffset? x, DateTimeOffset? y) => Utils.Max(x, y);
}
