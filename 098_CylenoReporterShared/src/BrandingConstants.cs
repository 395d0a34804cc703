using System;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared;

/// <summary>
/// Defines branding-related constants and configuration values.
/// </summary>
public static class BrandingConstants
{
    /// <summary>
    /// Default branding image file name.
    /// </summary>
    public const string DefaultBrandingImageName = "Cyleno_logo.png";

    /// <summary>
    /// Maximum allowed branding image width in pixels.
    /// </summary>
    public const int MaxBrandingImageWidth = 2000;

    /// <summary>
    /// Maximum allowed branding image height in pixels.
    /// </summary>
    public const int MaxBrandingImageHeight = 40;

    /// <summary>
    /// Supported file extensions for report branding images.
    /// </summary>
    public static readonly string[] ReportBrandingImageExtensions =
    [
        Enum.GetName(typeof(ResourceTypeEnum), ResourceTypeEnum.jpeg),
        Enum.GetName(typeof(ResourceTypeEnum), ResourceTypeEnum.jpg),
        Enum.GetName(typeof(ResourceTypeEnum), ResourceTypeEnum.png),
        Enum.GetName(typeof(ResourceTypeEnum), ResourceTypeEnum.bmp)
    ];
}
