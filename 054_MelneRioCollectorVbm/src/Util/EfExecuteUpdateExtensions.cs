using System;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;

namespace MelneRio.Collector.Vbm.Util;

public static class EfExecuteUpdateExtensions
{
    public static Task<int> ExecuteUpdateExAsync<TSource>(
        this IQueryable<TSource> source,
        Action<SetPropertyBuilder<TSource>> setPropertyBuilder,
        CancellationToken ct = default)
    {
        var builder = new SetPropertyBuilder<TSource>();
        setPropertyBuilder.Invoke(builder);
        return source.ExecuteUpdateAsync(builder.Result, ct);
    }

    public static int ExecuteUpdateEx<TSource>(
        this IQueryable<TSource> source,
        Action<SetPropertyBuilder<TSource>> setPropertyBuilder)
    {
        var builder = new SetPropertyBuilder<TSource>();
        setPropertyBuilder.Invoke(builder);
        return source.ExecuteUpdate(builder.Result);
    }
}

/// <summary>
/// Collects the SetProperty calls of one update step by step, so the set of updated columns can be
/// decided at run time; EF Core 10 takes them as the setters of ExecuteUpdate (it no longer takes the
/// SetPropertyCalls expression chain this builder first produced).
/// </summary>
public class SetPropertyBuilder<TSource>
{
    private readonly List<Action<UpdateSettersBuilder<TSource>>> _setters = new();

    /// <summary>
    /// Applies the collected calls in order; an update with no SetProperty calls applies none.
    /// </summary>
    public Action<UpdateSettersBuilder<TSource>> Result => b => _setters.ForEach(set => set(b));

    public SetPropertyBuilder<TSource> SetProperty<TProperty>(
        Expression<Func<TSource, TProperty>> propertyExpression,
        TProperty value)
    {
        _setters.Add(b => b.SetProperty(propertyExpression, value));
        return this;
    }

    public SetPropertyBuilder<TSource> SetProperty<TProperty>(
        Expression<Func<TSource, TProperty>> propertyExpression,
        Expression<Func<TSource, TProperty>> valueExpression)
    {
        _setters.Add(b => b.SetProperty(propertyExpression, valueExpression));
        return this;
    }
}
