/*
 * Supplies the VBR product id and a description that includes the installation id, or N/A when it
 * is absent, to the shared registration logic.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models.Products;

namespace MelneRio.Agent.Host.AgentManagement.Products;

internal class VbrProductRegistrar : ProductRegistrar
{
    private readonly VbrInstanceInfo _vbrInfo;

    public VbrProductRegistrar(VbrInstanceInfo vbrInfo, IAgentProductsRepository agentProducts, ILogger logger)
        : base(agentProducts, logger)
    {
        _vbrInfo = vbrInfo;
    }

    protected override string GetProductId()
    {
        // A null id becomes empty. The caller already skips empty ids before creating this
        // registrar.
        return _vbrInfo.ProductId ?? string.Empty;
    }

    protected override string GetProductInfo(string host)
    {
        return $"VBR {GetProductId()} InstallationId {_vbrInfo.InstallationId?.ToString() ?? "N/A"} on {host}";
    }
}
