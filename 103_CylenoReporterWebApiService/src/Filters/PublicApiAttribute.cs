/*
 * Marker action filter with no overrides; it alters no request handling.
 */
using System;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Cyleno.Reporter.WebApiService.Filters;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
public class PublicApiAttribute : ActionFilterAttribute;
