/*
 * Snapshot of a MemberDto's key flag, name, type, array flag, meta, source and parameter, taken at
 * construction.
 */
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Collector.Vcf.Proxy.Items.Cache;

namespace MelneRio.Collector.Vcf.Proxy.Items;

public class MemberProxyStub : IMember, IHaveKey<string>
{
    public MemberProxyStub(MemberDto dto)
    {
        isKey = dto.IsKey;
        Name = dto.Name;
        Type = dto.Type;
        IsArray = dto.IsArray;
        Meta = dto.Meta;
        Source = dto.Source;
        Param = dto.Param;
    }

    public bool isKey { get; }
    public string Name { get; }
    public EMemberType Type { get; }
    public bool IsArray { get; }
    public EMeta Meta { get; }
    public ESource Source { get; }
    public string Param { get; }
    /// <summary>
    /// The member name serves as the IHaveKey key, so members that share a name share a key.
    /// </summary>
    public string Key => Name;
}
