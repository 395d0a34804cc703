using System.Collections.Generic;
using System.Linq;
using Cyleno.SPP.Communication.TypeProvider;

namespace Cyleno.SPP.Communication.ContractInfo;

/// <summary>
/// A published object and the names of the remote contracts it serves.
/// </summary>
public sealed class ContractProviderInfo
{
    internal ContractProviderInfo(object instance, IReadOnlyList<ContractTypeInfo> contracts)
    {
        Instance = instance;
        Contracts = contracts;
        ContractNames = contracts.Select(c => c.Name).ToList();
    }

    public object Instance { get; }

    public IReadOnlyList<string> ContractNames { get; }

    internal IReadOnlyList<ContractTypeInfo> Contracts { get; }
}
