/*
 * Wraps one URI string, which the UriValidation attribute checks during validation.
 */
using Cyleno.Reporter.Shared.Validators;

namespace Cyleno.Reporter.Shared.Infos
{
    public class UriInfo
    {
        [UriValidation]
        public string Uri { get; set; }
    }
}
