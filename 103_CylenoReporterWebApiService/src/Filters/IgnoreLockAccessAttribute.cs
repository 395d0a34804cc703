/*
 * Marker letting an action run while LockAccessAttribute reports the service locked.
 */
using System;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Cyleno.Reporter.WebApiService.Filters
{
    public class IgnoreLockAccessAttribute : Attribute, IFilterMetadata;
}
