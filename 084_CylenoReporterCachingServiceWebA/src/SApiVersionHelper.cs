/*
 * Returns a new ApiVersion one revision later, e.g. 2.1-rev4 becomes 2.1-rev5. A missing major
 * defaults to 1 and a missing minor to 0.
 */
using Asp.Versioning;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    public static class SApiVersionHelper
    {
        public static ApiVersion IncreaseRevisionNumber(this ApiVersion apiVersion)
        {
            var revisionNumber = int.Parse(apiVersion.Status.Substring(3));
            return new ApiVersion(apiVersion.MajorVersion.GetValueOrDefault(1), apiVersion.MinorVersion.GetValueOrDefault(), string.Format("rev{0}", ++revisionNumber));
        }
    }
}
