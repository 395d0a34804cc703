/*
 * Marker that lets an action run despite a failed license signature check.
 */
using System;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Cyleno.Reporter.WebApiService.Filters;

public class IgnoreSignatureAttribute : Attribute, IFilterMetadata;
