namespace Cyleno.Reporter.CachingService.Common.Models.SortAndFind;

/// <summary>
///     A page read from a source of <typeparamref name="TSource"/> whose items are given as
///     <typeparamref name="TOut"/>.
/// </summary>
public interface IPage<TSource, out TOut> : IPage<TOut>, IPageInfo
{
}
