/*
 * Empty marker attribute for classes, properties and parameters, carrying no data.
 */
namespace Cyleno.Reporter.WebApiService.Filters;

using System;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Parameter)]
public class SwaggerIgnoreAttribute : System.Attribute
{
}
