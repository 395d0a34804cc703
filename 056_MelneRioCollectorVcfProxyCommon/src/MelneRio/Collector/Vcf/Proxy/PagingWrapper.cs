/*
 * Turns a page-fetching callback into one lazy sequence, requesting pages from increasing offsets
 * until a page comes back shorter than the page size.
 */
using System.Collections.Generic;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;

namespace MelneRio.Collector.Vcf.Proxy;

public class PagingWrapper<TItem>
{
    private readonly Func<PageRequest, List<TItem>> _getPage;
    private readonly int _pageSize;

    public PagingWrapper(Func<PageRequest, List<TItem>> getPage, int pageSize = 100)
    {
        _getPage = getPage;
        _pageSize = pageSize;
    }

    public IEnumerable<TItem> GetEnumerable()
    {
        var offset = 0;
        List<TItem> page;
        do
        {
            page = _getPage(new PageRequest{Limit = _pageSize, Offset = offset});
            offset += page.Count;
            foreach (var item in page)
                yield return item;
        } while (page.Count >= _pageSize);
    }
}
