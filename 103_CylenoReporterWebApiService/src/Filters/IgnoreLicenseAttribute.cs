/*
 * Empty marker attribute that MVC can carry as filter metadata.
 */
using System;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Cyleno.Reporter.WebApiService.Filters;

public class IgnoreLicenseAttribute : Attribute, IFilterMetadata;
