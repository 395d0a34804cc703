/*
 * License state codes and three read-only sets of accepted codes; each set includes Undefined and
 * All, and none includes Unlicensed.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Entities.Utilities
{
    public static class VbrLicenseBehaviourHelper
    {
        public const int Undefined = -1;
        public const int Unlicensed = 0;
        public const int All = 1;
        public const int VmsOnly = 2;
        public const int NonVmsOnly = 3;

        public static IEnumerable<int?> AnyLicenseSet { get; } = Array.AsReadOnly(new int?[] { Undefined, All, VmsOnly, NonVmsOnly });
        /// <summary>
        /// VmsOnlyLicenseSet leaves out NonVmsOnly, and NonVmsOnlyLicenseSet leaves out VmsOnly.
        /// Elements are int? so the sets can be checked against nullable values.
        /// </summary>
        public static IEnumerable<int?> VmsOnlyLicenseSet { get; } = Array.AsReadOnly(new int?[] { Undefined, All, VmsOnly });
        public static IEnumerable<int?> NonVmsOnlyLicenseSet { get; } = Array.AsReadOnly(new int?[] { Undefined, All, NonVmsOnly });
    }
}
