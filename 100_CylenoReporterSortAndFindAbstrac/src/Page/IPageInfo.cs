namespace Cyleno.Reporter.SortAndFind.Abstractions.Page
{
    /// <summary>
    /// ItemsCount is the size of this page; TotalCount counts the whole filtered collection.
    /// </summary>
    public interface IPageInfo
    {
        int ItemsCount { get; }
        string ItemsTypeName { get; }
        int TotalCount { get; }
    }
}
