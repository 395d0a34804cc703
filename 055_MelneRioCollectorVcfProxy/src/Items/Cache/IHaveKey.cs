/*
 * Exposes one read-only key of a caller-chosen type.
 */
namespace MelneRio.Collector.Vcf.Proxy.Items.Cache;

public interface IHaveKey<TKey>
{
    TKey Key { get; }
}
