/*
 * The two item kinds a proxy stub can report: collection or task.
 */
namespace MelneRio.Collector.Vcf.Proxy.Services;

public enum ItemType
{
    Collection,
    Task
}
