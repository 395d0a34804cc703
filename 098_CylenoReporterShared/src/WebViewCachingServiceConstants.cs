/*
 * Defaults and fixed identifiers for report caching: two retention periods in months, a
 * hash-mismatch string and a set of dataset GUIDs.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared;

public static class WebViewCachingServiceConstants
{
    public const int DefaultCachingServiceRetentionPeriodMonths = 12;
    public const int DefaultCachedReportRetentionPeriodMonths = 12;

    public const string WebApiErrorHashMismatch = "x-api-hash";

    /// <summary>
    /// Lookups compare Guid values, so string case does not matter; the set is not read-only.
    /// </summary>
    public static readonly HashSet<Guid> SupportedDatasets =
    [
        //VBR
        Guid.Parse("1805e89f-3e7f-445c-936e-ca284deda413"),
        Guid.Parse("3e3667c9-3b92-46cf-ab03-a435d431379e"),
        Guid.Parse("3589f9ee-09c0-4b57-9d04-a0989ff3a959"),
        Guid.Parse("e5f36e2f-dc78-4418-b963-39f267db75d8"),
        //VDRO
        Guid.Parse("db91537f-90c7-4e2e-9496-c4dc20a4c21a")
    ];
}
