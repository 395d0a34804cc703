namespace Cyleno.Retriever.vCloud.Utils;

/// <summary>
/// Object keys of one vCloud Director server: its own objects are keyed by kind and href (hrefs hold the server's
/// address, so keys of two servers never meet); a VM's vCenter key is the one the vSphere retriever gives it.
/// </summary>
public class VCloudKeyGenerator
{
    private readonly string _hostName;

    public VCloudKeyGenerator(string hostName)
    {
        _hostName = MelneRio.KeyGenerator.KeyGenerator.CleanUpHost(hostName).ToLowerInvariant();
    }

    public string GetVcdKey() => $"vcd-{_hostName}";

    public string GetProviderVdcRootKey() => $"providerVdcRoot-{_hostName}";

    public string GetOrganizationKey(string href) => Key("organization", href);

    public string GetOrganizationVdcKey(string href) => Key("orgVdc", href);

    public string GetProviderVdcKey(string href) => Key("providerVdc", href);

    public string GetNetworkPoolKey(string href) => Key("networkPool", href);

    public string GetUserKey(string href) => Key("user", href);

    public string GetVAppKey(string href) => Key("vApp", href);

    public string GetVAppTemplateKey(string href) => Key("vAppTemplate", href);

    public string GetVmKey(string href) => Key("vm", href);

    public string GetTemplateVmKey(string href) => Key("templateVm", href);

    public string GetVcKey(string href) => Key("vc", href);

    /// <summary>
    /// The key of the VM with this managed object reference in the vCenter on this host.
    /// </summary>
    public string GetEvteToKey(string moref, string vcHost)
    {
        var generator = new MelneRio.KeyGenerator.KeyGenerator { HostName = vcHost };
        return generator.GenerateMoRefKey("VirtualMachine", moref);
    }

    private static string Key(string kind, string href) => $"{kind}-{href?.ToLowerInvariant()}";
}
