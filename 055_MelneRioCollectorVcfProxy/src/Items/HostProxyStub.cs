/*
 * Copies the id, name and local flag from a HostDto at construction; only Name can change
 * afterwards.
 */
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;

namespace MelneRio.Collector.Vcf.Proxy.Items;

public class HostProxyStub : IHost
{
    public HostProxyStub(HostDto host)
    {
        Id = host.Id;
        Name = host.Name;
        isLocal = host.IsLocal;
    }

    public Guid Id { get; }
    public string Name { get; set; }
    public bool isLocal { get; }
}
