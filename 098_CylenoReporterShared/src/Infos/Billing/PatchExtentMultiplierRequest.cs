/*
 * Request to set one extent's factor, checked the same way as the datastore request: any value
 * from 0 to int.MaxValue inclusive passes.
 */
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.Billing
{
    public class PatchExtentMultiplierRequest
    {
        [Required(ErrorMessage = "Parameter \"ExtentId\" is missing")]
        public int ExtentId { get; set; }

        [Required(ErrorMessage = "Parameter \"Factor\" is missing")]
        [Range(0, int.MaxValue, ErrorMessage = "Parameter \"{0}\" cannot be negative or greater than 2147483647")]
        public int Factor { get; set; }
    }
}
