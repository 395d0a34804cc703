namespace MelneRio.Enums
{
    /// <summary>
    /// Type of the installed monitor licence (MelneRio.Proto.MelneRioLicenseType).
    /// </summary>
    public enum MelneRioLicenseType
    {
        Unknown = 0,
        Free = 1,
        Trial = 2,
        Rental = 3,
        Perpetual = 4,
        Subscription = 5,
        Nfr = 6,
        Evaluation = 7,
    }
}
