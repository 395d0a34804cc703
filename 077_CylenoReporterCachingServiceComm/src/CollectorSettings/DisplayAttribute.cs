using System;

namespace Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;

/// <summary>
/// Display title of an enum value.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public sealed class DisplayAttribute : Attribute
{
    public string Title { get; set; }
}
