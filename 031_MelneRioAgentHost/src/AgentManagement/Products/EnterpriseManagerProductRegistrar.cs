/*
 * Supplies the product id and a readable description for an Enterprise Manager instance to the
 * shared register-if-absent logic.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models.Products;

namespace MelneRio.Agent.Host.AgentManagement.Products;

internal class EnterpriseManagerProductRegistrar : ProductRegistrar
{
    private readonly EnterpriseManagerInstanceInfo _emInfo;

    public EnterpriseManagerProductRegistrar(
        EnterpriseManagerInstanceInfo emInfo,
        IAgentProductsRepository agentProducts,
        ILogger logger)
        : base(agentProducts, logger)
    {
        _emInfo = emInfo;
    }

    protected override string GetProductId()
    {
        // A null id becomes empty. The caller already skips empty ids before creating this
        // registrar.
        return _emInfo.ProductId ?? string.Empty;
    }

    protected override string GetProductInfo(string host)
    {
        return $"Enterprise Manager {GetProductId()} on {host}";
    }
}
