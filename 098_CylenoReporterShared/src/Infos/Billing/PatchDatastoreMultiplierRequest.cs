/*
 * Request to set one datastore's multiplier factor. Range accepts 0 through int.MaxValue, so a
 * factor of -1 fails with the message naming Factor.
 */
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.Billing
{
    public class PatchDatastoreMultiplierRequest
    {
        [Required(ErrorMessage = "Parameter \"DatastoreId\" is missing")]
        public int DatastoreId { get; set; }

        [Required(ErrorMessage = "Parameter \"Factor\" is missing")]
        [Range(0, int.MaxValue, ErrorMessage = "Parameter \"{0}\" cannot be negative or greater than 2147483647")]
        public int Factor { get; set; }
    }
}
