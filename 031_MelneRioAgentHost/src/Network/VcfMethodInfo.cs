namespace MelneRio.Agent.Host.Network;

/// <summary>
/// Represents a vcf method and the contract it belongs to.
/// </summary>
internal class VcfMethodInfo
{
    public string MethodName { get; }

    public string ContractName { get; }

    public VcfMethodInfo(string contractName, string methodName)
    {
        ContractName = contractName;
        MethodName = methodName;
    }
}
