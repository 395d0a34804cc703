namespace MelneRio.Enums
{
    /// <summary>
    /// LicenseType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmLicenseType
    {
        Subscription = 0,
        Evaluation = 1,
        NFR = 2,
        Rental = 3,
        Community = 4,
        AWSPrivateOffer = 5,
    }
}
