/*
 * Holds small helpers. AddOrUpdate chooses Add or Update from the entity's tracking state, and
 * Batch splits a sequence into consecutive chunks read lazily from one shared enumerator.
 */
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;

namespace MelneRio.Collector.Vbm.Util;

internal static class OtherExtensions
{
    public static void AddOrUpdate<TEntity>(this CollectorDbContext context, TEntity entity)
        where TEntity : class
    {
        // Detached and Added entities go to Add; entities already tracked as Deleted, Modified or
        // Unchanged go to Update.
        switch (context.Entry(entity).State)
        {
            case EntityState.Detached:
            case EntityState.Added:
                context.Add(entity);
                break;
            case EntityState.Deleted:
            case EntityState.Modified:
            case EntityState.Unchanged:
                context.Update(entity);
                break;
            default:
                throw new AggregateException(
                    $"Invalid entity {typeof(TEntity).Name} entry state: '{context.Entry(entity).State}'");
        }
    }

    public static IEnumerable<IEnumerable<T>> Batch<T>(this IEnumerable<T> src, int size)
    {
        using var enumerator = src.GetEnumerator();
        while (enumerator.MoveNext())
        {
            // Every batch reads from the same enumerator, so each must be enumerated fully before
            // the next is requested. For example, five items with size 2 give [1,2], [3,4], [5].
            yield return BatchEnumerable(enumerator, size);
        }
    }

    private static IEnumerable<T> BatchEnumerable<T>(IEnumerator<T> source, int batchSize)
    {
        yield return source.Current;
        // A size of 1 or less still yields one item per batch, because Current is returned before
        // the loop.
        for (int i = 0, count = batchSize - 1; i < count && source.MoveNext(); ++i)
        {
            yield return source.Current;
        }
    }
}
