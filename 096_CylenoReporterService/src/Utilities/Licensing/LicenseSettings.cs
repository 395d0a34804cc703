namespace Cyleno.Reporter.Service.Utilities.Licensing;

/// <summary>
/// The licensing mode that decides the edition (LicenseSettingsExtensions.CalculateMelneRioLicenseEdition).
/// </summary>
public class LicenseSettings
{
    public bool IsFreeMode { get; set; }

    public bool DetectVao { get; set; }
}
