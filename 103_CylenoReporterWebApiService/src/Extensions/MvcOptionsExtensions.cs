/*
 * Registers RouteConvention ahead of the other conventions, so controller routes get a
 * v{version:apiVersion} prefix unless the controller is marked ApiVersionNeutral.
 */
using Cyleno.Reporter.WebApiService.Conventions;

using Microsoft.AspNetCore.Mvc;

namespace Cyleno.Reporter.WebApiService.Extensions;

public static class MvcOptionsExtensions
{
    public static void UseRouteVersionPrefix(this MvcOptions options)
    {
        options.Conventions.Insert(0, new RouteConvention(
            new RouteAttribute("v{version:apiVersion}"),
            new ApiVersionNeutralAttribute()));
    }
}
