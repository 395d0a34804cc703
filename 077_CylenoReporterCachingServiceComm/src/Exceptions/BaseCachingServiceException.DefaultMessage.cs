/*
 * Adds to the abstract exception base a constant fallback text that says the operation failed and
 * asks the user to contact support.
 */
using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Exceptions;

public abstract partial class
    BaseCachingServiceException : Exception
{
    private const string DefaultMessage =
        "Failed to perform the operation. " +
        "Unknown Cyleno ONE Caching serivce error. " +
        "If the issue persists, contact the technical support team.";
}
