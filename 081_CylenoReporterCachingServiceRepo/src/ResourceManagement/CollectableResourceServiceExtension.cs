/*
 * Turns a collectable resource into its ready context for the caller, or into an exception. It
 * asks the resource to collect and waits once more if collection has not finished. It then maps
 * the final status: a ready resource yields its context, and every other known status is logged
 * and thrown.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Npgsql;
using Cyleno.Reporter.ResourceManagement.Enums;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.CachingService.Common.Models.Exceptions;

namespace Cyleno.Reporter.CachingService.Repository.ResourceManagement;

internal static class CollectableResourceServiceExtension
{
    public static async Task<TContext> WaitCollectedResource<TContext>(
        this ICollectableResource<TContext> resource,
        ILogger logger,
        CancellationToken cancellationToken)
        where TContext : class
    {
        var collectionResult = await resource.CollectResource(cancellationToken);

        // Only None and Collecting lead to a wait; Pending, Error and Crashed go straight to the
        // status switch.
        if (collectionResult.Status is ResourceStatus.None or ResourceStatus.Collecting)
        {
            collectionResult = await resource.WaitCollectReady(cancellationToken);
        }

        switch (collectionResult.Status)
        {
            case ResourceStatus.None:
            case ResourceStatus.Collecting:
            case ResourceStatus.Pending:
            case ResourceStatus.Error:
            case ResourceStatus.Crashed:
                logger.LogError("Resource {ResourceId} has invalid state: {State}", resource.ResourceId, collectionResult.Status);

                var exception = collectionResult.Exception;
                // Npgsql failures, whether bare or inside an AggregateException, are wrapped in
                // DatabaseException. Any other stored exception is rethrown as is, and a missing
                // one becomes an InvalidOperationException.
                var transformedException = exception switch
                {
                    NpgsqlException exc => new DatabaseException(exc, null),
                    AggregateException { InnerException: NpgsqlException } exc => new DatabaseException(exc, null),
                    _ => exception ?? new InvalidOperationException("An error occurred while creating collectable resource.")
                };

                throw transformedException;
            case ResourceStatus.Ready:
                return resource.GetContext();
            default:
                throw new ArgumentOutOfRangeException(nameof(IResourceCollectionResult), collectionResult.Status,
                    "Failed to perform the operation. Cyleno ONE Caching Service is in an unknown state.");
        }
    }
}
