/*
 * Marker that lets an action skip CheckSyncAttribute's permission-readiness check.
 */
using System;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Cyleno.Reporter.WebApiService.Filters
{
    [AttributeUsage(AttributeTargets.Method)]
    public class AllowWithoutSyncAttribute : Attribute, IFilterMetadata;
}
