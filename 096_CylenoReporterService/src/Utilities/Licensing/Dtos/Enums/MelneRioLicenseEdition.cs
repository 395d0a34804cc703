namespace Cyleno.Reporter.Service.Utilities.Licensing.Dtos.Enums;

/// <summary>
/// The edition a licence gives (LicenseInfo; LicenseInfo.DefaultLicenseInfo is Full).
/// </summary>
public enum MelneRioLicenseEdition
{
    Full,
    Community,
    Vao
}
