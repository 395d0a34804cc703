/*
 * Request to set one datastore's cost. Range accepts values from 0 through 2147483647 inclusive,
 * and the {0} in its message is filled with the property name, Cost.
 */
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.Billing
{
    public class PatchDatastoreCostRequest
    {
        [Required(ErrorMessage = "Parameter \"DatastoreId\" is missing")]
        public int DatastoreId { get; set; }

        [Required(ErrorMessage = "Parameter \"Cost\" is missing")]
        [Range(0d, int.MaxValue, ErrorMessage = "Parameter \"{0}\" cannot be negative or greater than 2147483647")]
        public decimal Cost { get; set; }
    }
}
