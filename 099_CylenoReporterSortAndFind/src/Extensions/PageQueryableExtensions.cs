using System.Collections;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.SortAndFind.Extensions;

public static class PageQueryableExtensions
{
	public static async Task<IPage<T>> ToPageAsync<T>(this IQueryable<T> queryable, SortAndFindQuery? query, CancellationToken cancellationToken)
	{
		// With no query there is nothing to filter or sort, and ToPageStartLimitAsync still
		// receives null, which it treats as "count everything".
		if (query is null)
			return await queryable.ToPageStartLimitAsync(query, cancellationToken);

		return await queryable
			.ApplyQuery(query, applyLimits: false)
			.ToPageStartLimitAsync(query, cancellationToken);
	}

	public static async Task<IPage<T, object>> ToPageWithSelectAsync<T>(this IPage<T> page, SortAndFindQuery? query, CancellationToken cancellationToken)
		where T : class
	{
		var result = new Page<T, object>
		{
			Items = page.Items,
			TotalCount = page.TotalCount,
		};

		// Projection applies only when at least one property is selected; otherwise the items are
		// returned as they are.
		if (query?.SelectedProperties is { Length: > 0 })
		{
			// Projection runs in memory on the already-limited items, so it never changes
			// TotalCount.
			result.Items = await page.Items.AsQueryable()
				.ApplySelect(query)
				.ToListSafeAsync(cancellationToken);
		}

		return result;
	}

	/// <summary>
	/// The typed form that the reporter service's managers call: the page of the source type, then the
	/// selected properties of its items.
	/// </summary>
	public static async Task<IPage<T, object>> ToPageWithSelectAsync<T>(this IQueryable<T> queryable, SortAndFindQuery? query = null, CancellationToken cancellationToken = default)
		where T : class
		=> await (await queryable.ToPageAsync(query, cancellationToken)).ToPageWithSelectAsync(query, cancellationToken);

	public static async Task<IPage<TIn, TOut>> ToPageAsync<TIn, TOut>(this IQueryable<TIn> queryable, SortAndFindQuery? query, Func<TIn, TOut> transform, CancellationToken cancellationToken)
	{
		if (query is null)
			return await queryable.ToPageStartLimitAsync(query, transform, cancellationToken);

		return await queryable
			.ApplyQuery(query, applyLimits: false)
			.ToPageStartLimitAsync(query, transform, cancellationToken);
	}

	/// <summary>
	/// Paging runs first on the typed source and projection only afterwards over the fetched page,
	/// so ApplySelect never reaches the database.
	/// </summary>
	public static async Task<IPage<T, object>> ToPageWithSelectWorkaroundAsync<T>(this IQueryable<T> queryable, SortAndFindQuery query, CancellationToken cancellationToken)
	{
		var page = await queryable.ToPageAsync(query, cancellationToken);
		List<object> items = [.. page.Items.AsQueryable().ApplySelect(query)];
		return new Page<T, object>
		{
			Items = items,
			TotalCount = page.TotalCount,
		};
	}

	private static async Task<IPage<T, T>> ToPageStartLimitAsync<T>(this IQueryable<T> queryable, SortAndFindQuery? query, CancellationToken cancellationToken)
	{
		var result = new Page<T, T>();

		// A TotalCount of -1 means the count was skipped on request; callers must not read it as a
		// row count. A null query always counts.
		result.TotalCount = query != null && query.NoTotalCount ? -1 : await queryable.CountSafeAsync(cancellationToken);
		result.Items = await queryable
			.ApplyLimits(query, true)
			.ToListSafeAsync(cancellationToken);

		return result;
	}

	private static async Task<IPage<TIn, TOut>> ToPageStartLimitAsync<TIn, TOut>(this IQueryable<TIn> queryable, SortAndFindQuery query, Func<TIn, TOut> transform, CancellationToken cancellationToken)
	{
		// Items are fetched before the count here, the reverse of the other overloads; both read
		// the same unlimited queryable, so TotalCount covers all matches, not just the page.
		var items = await queryable
			.ApplyLimits(query, true)
			.ToListSafeAsync(cancellationToken);

		return new Page<TIn, TOut>
		{
			TotalCount = query != null && query.NoTotalCount ? -1 : await queryable.CountSafeAsync(cancellationToken),
			Items = items.Select(transform),
		};
	}

	private static async Task<IPage<TSource, TOut>> ToPageStartLimitAsync<TSource, TOut>(this IQueryable<TOut> queryable, SortAndFindQuery? query, CancellationToken cancellationToken)
	{
		var result = new Page<TSource, TOut>();
		// The count runs on the queryable before ApplyLimits, so it reflects every match rather
		// than the slice, e.g. 230 matches with a limit of 50 gives 50 items and a TotalCount of
		// 230.
		result.TotalCount = query != null && query.NoTotalCount ? -1 : await queryable.CountSafeAsync(cancellationToken);
		result.Items = await queryable
			.ApplyLimits(query, true)
			.ToListSafeAsync(cancellationToken);

		return result;
	}

	/// <summary>
	/// EF Core's ToListAsync only works on sources that implement IAsyncEnumerable; plain in-memory
	/// queryables, such as those from AsQueryable over a list, fall back to synchronous ToList so
	/// both kinds of source can be paged.
	/// </summary>
	private static Task<List<TSource>> ToListSafeAsync<TSource>(this IQueryable<TSource> source, CancellationToken cancellationToken)
	{
		ArgumentNullException.ThrowIfNull(source);

		return source is IAsyncEnumerable<TSource>
			? source.ToListAsync(cancellationToken)
			: Task.FromResult(source.ToList());
	}

	/// <summary>
	/// Same split as ToListSafeAsync: CountAsync needs an IAsyncEnumerable source, and in-memory
	/// sources are counted synchronously.
	/// </summary>
	private static Task<int> CountSafeAsync<TSource>(this IQueryable<TSource> source, CancellationToken cancellationToken)
	{
		ArgumentNullException.ThrowIfNull(source);

		return source is IAsyncEnumerable<TSource>
			? source.CountAsync(cancellationToken)
			: Task.FromResult(source.Count());
	}

	public static async Task<IPage<object>> ToPageAsync(this IQueryable queryable, SortAndFindQuery? query, CancellationToken cancellationToken)
	{
		if (query is null)
			return await queryable.ToPageStartLimitAsync(query, cancellationToken);

		return await queryable.ApplyQuery(query, applyLimits: false)
			.ToPageStartLimitAsync(query, cancellationToken);
	}

	public static async Task<IPage<object, object>> ToPageWithSelectAsync(this IQueryable queryable, SortAndFindQuery? query, CancellationToken cancellationToken)
	{
		// A null query skips projection entirely, so items keep their source shape.
		if (query is null)
			return await queryable.ToPageStartLimitAsync(query, cancellationToken);

		try
		{
			return await queryable.ApplyQueryWithSelect(query, applyLimits: false)
				.ToPageStartLimitAsync(query, cancellationToken);
		}
		catch (InvalidOperationException ex) when (ex.Message.StartsWith("The LINQ"))
		{
			// this can happen when the expression tree that is generated by the system includes a call to an instance method on the object being filtered. EF Core equivalent of LINQ to Entities is not able to translate method calls on the IQueryable instance other than a small subset of LINQ extension methods (e.g. Any(), Contains(), Count() and so on). You will need to separate your query into two separate LINQ queries. First, the method calls which should only be performed at the server side, furnish as IQueryable so that your database provider can execute SQL query at database. Keeping use of IQueryable allows you to take advantage of deferred execution so that you will bring just the data which is being shown to user. Next to IQueryable result, you will need to apply your instance methods using IEnumerable duly converted by IQueryable.AsEnumerable(). This will force EF Core to run previous LINQ query as a query at database (only the results which are demanded). And the second LINQ query which uses an instance method will execute at server, retrieving only the demanded results from database.
			queryable = ((IQueryable<object>)queryable).ToList()
				.AsQueryable();
			LogProvider.GetLogger().Warn("Failed to translate expression: " + ex.Message);
		}

		return await queryable.ApplyQueryWithSelect(query, applyLimits: false)
			.ToPageStartLimitAsync(query, cancellationToken);
	}

	public static IPage<object> InMemoryToPage(this IQueryable queryable, SortAndFindQuery? query)
	{
		if (query is null)
			return queryable.ToPageStartLimit(query);

		return queryable.ApplyQuery(query, applyLimits: false)
			.ToPageStartLimit(query);
	}

	public static IPage<object, object> InMemoryToPageWithSelect(this IQueryable queryable, SortAndFindQuery? query)
	{
		if (query is null)
			return queryable.ToPageStartLimit(query);

		try
		{
			return queryable.ApplyQueryWithSelect(query, applyLimits: false)
				.ToPageStartLimit(query);
		}
		catch (InvalidOperationException ex) when (ex.Message.StartsWith("The LINQ"))
		{
			// this can happen when the expression tree that is generated by the system includes a call to an instance method on the object being filtered. EF Core equivalent of LINQ to Entities is not able to translate method calls on the IQueryable instance other than a small subset of LINQ extension methods (e.g. Any(), Contains(), Count() and so on). You will need to separate your query into two separate LINQ queries. First, the method calls which should only be performed at the server side, furnish as IQueryable so that your database provider can execute SQL query at database. Keeping use of IQueryable allows you to take advantage of deferred execution so that you will bring just the data which is being shown to user. Next to IQueryable result, you will need to apply your instance methods using IEnumerable duly converted by IQueryable.AsEnumerable(). This will force EF Core to run previous LINQ query as a query at database (only the results which are demanded). And the second LINQ query which uses an instance method will execute at server, retrieving only the demanded results from database.
			queryable = ((IQueryable<object>)queryable).ToList()
				.AsQueryable();
			LogProvider.GetLogger().Warn("Failed to translate expression: " + ex.Message);
		}

		return queryable.ApplyQueryWithSelect(query, applyLimits: false)
			.ToPageStartLimit(query);
	}

	private static async Task<IPage<object, object>> ToPageStartLimitAsync(this IQueryable queryable, SortAndFindQuery? query, CancellationToken cancellationToken)
	{
		var result = new Page<object, object>();

		// The cast to IQueryable<object> requires the untyped source to enumerate reference-typed
		// elements; a sequence of value types will not satisfy it.
		result.TotalCount = query != null && query.NoTotalCount ? -1 : await ((IQueryable<object>)queryable).CountSafeAsync(cancellationToken);
		result.Items = await ((IQueryable<object>)queryable)
			.ApplyLimits(query, true)
			.ToListSafeAsync(cancellationToken);

		return result;
	}

	private static IPage<object, object> ToPageStartLimit(this IQueryable queryable, SortAndFindQuery? query)
	{
		var result = new Page<object, object>();
		// The full result is materialised once so both the count and the slice come from the same
		// list without querying twice.
		var allResults = ((IQueryable<object>)queryable).ToList();

		result.TotalCount = query != null && query.NoTotalCount ? -1 : allResults.Count;
		result.Items = allResults.AsQueryable()
			.ApplyLimits(query, true).ToList();

		return result;
	}
}
