/*
 * Derives a license edition from license settings and maps that edition to the shared license
 * type. The two extensions can be chained to go from settings to shared type.
 */
using Cyleno.Reporter.Service.Utilities.Licensing.Dtos.Enums;
using LicenseType = Cyleno.Reporter.Shared.Enums.LicenseType;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Extensions;

public static class LicenseSettingsExtensions
{
    public static MelneRioLicenseEdition CalculateMelneRioLicenseEdition(this LicenseSettings licenseSettings)
    {
        // Free mode chooses Vao or Community by DetectVao, while free mode off gives Full whatever
        // DetectVao is. A null settings object matches neither pattern and also yields Full.
        return licenseSettings is { IsFreeMode: true, DetectVao: true }
            ? MelneRioLicenseEdition.Vao
            : licenseSettings is { IsFreeMode: true, DetectVao: false }
                ? MelneRioLicenseEdition.Community
                : MelneRioLicenseEdition.Full;
    }

    public static LicenseType ConvertToLicenseType(this MelneRioLicenseEdition licenseEdition)
    {
        // An edition value outside the three named ones, such as a cast integer, throws instead of
        // mapping to a default.
        return licenseEdition switch
        {
            MelneRioLicenseEdition.Full => LicenseType.Full,
            MelneRioLicenseEdition.Community => LicenseType.Community,
            MelneRioLicenseEdition.Vao => LicenseType.Vao,
            _ => throw new ArgumentOutOfRangeException(nameof(licenseEdition), licenseEdition, null)
        };
    }
}
