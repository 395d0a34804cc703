/*
 * Tags controllers or actions with the names of integrated services, exposed read-only; no filter
 * behavior is added.
 */
using System;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Cyleno.Reporter.WebApiService.Filters;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
public class UsedForIntegrationAttribute(params string[] integratedServices) : ActionFilterAttribute
{
    public string[] IntegratedServices { get; } = integratedServices;
}
