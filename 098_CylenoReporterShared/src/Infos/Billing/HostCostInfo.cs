/*
 * Cost of one host, given by its id and name, plus a free-form parameters string.
 */
namespace Cyleno.Reporter.Shared.Infos.Billing;

public class HostCostInfo
{
    public int HostId { get; set; }
    public string HostName { get; set; }
    public decimal Cost { get; set; }
    public string Parameters { get; set; }
}
