namespace MelneRio.Enums
{
    /// <summary>
    /// Format of a virtual hard disk, as WMI's virtual hard disk setting data numbers it (Format 3 is VHDX); the
    /// gRPC contract (MelneRio.Proto.HvVhdFormat) uses the same number.
    /// </summary>
    public enum HvVhdFormat
    {
        Vhdx = 3,
    }
}
