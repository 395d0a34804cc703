/*
 * License state codes, plus LicenseSet, the read-only codes that count as licensed; Undefined is
 * included and Unlicensed is left out.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Entities.Utilities;

public class VbmLicenseBehaviourHelper
{
    public const int Undefined = -1;
    public const int Unlicensed = 0;
    public const int Licensed = 1;

    public static IEnumerable<int?> LicenseSet { get; } = Array.AsReadOnly(new int?[] { Undefined, Licensed });
}
