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
/// Builds one SetPropertyCalls chain step by step, so the set of updated columns can be decided at
/// run time instead of being written as a single lambda.
/// </summary>
public class SetPropertyBuilder<TSource>
{
    /// <summary>
    /// Starts as the identity b =&gt; b; an update with no SetProperty calls passes this unchanged
    /// lambda to EF.
    /// </summary>
    public Expression<Func<SetPropertyCalls<TSource>, SetPropertyCalls<TSource>>> Result { get; private set; }
        = b => b;

    /// <summary>
    /// The constant is captured in a closure lambda, which EF treats as a parameter of the query.
    /// </summary>
    public SetPropertyBuilder<TSource> SetProperty<TProperty>(
        Expression<Func<TSource, TProperty>> propertyExpression,
        TProperty value)
        => SetProperty(propertyExpression, _ => value);

    public SetPropertyBuilder<TSource> SetProperty<TProperty>(
        Expression<Func<TSource, TProperty>> propertyExpression,
        Expression<Func<TSource, TProperty>> valueExpression)
    {
        // Each call wraps the previous body in another SetProperty call and keeps the original
        // parameter, so the calls stay in order as b.SetProperty(a).SetProperty(c).
        Result = Result.Update(
            body: Expression.Call(
                Result.Body,
                nameof(SetPropertyCalls<TSource>.SetProperty),
                [typeof(TProperty)],
                propertyExpression, valueExpression),
            Result.Parameters);
        return this;
    }
}
