/*
 * Request to set a host's cost; a Cost of 0 passes, while a negative Cost fails the Range check
 * and its message names Cost.
 */
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.Billing;

public class PatchHostCostRequest
{
    [Required(ErrorMessage = "Parameter \"HostId\" is missing")]
    public int HostId { get; set; }

    [Required(ErrorMessage = "Parameter \"Cost\" is missing")]
    [Range(0d, int.MaxValue, ErrorMessage = "Parameter \"{0}\" cannot be negative or greater than 2147483647")]
    public decimal Cost { get; set; }
}
