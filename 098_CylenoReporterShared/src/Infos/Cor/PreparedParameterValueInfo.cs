/*
 * A named parameter value; Name must be non-null and not blank, while Value has no rule and may be
 * null.
 */
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.Cor
{
    public class PreparedParameterValueInfo
    {
        [Required(AllowEmptyStrings = false, ErrorMessage = "Parameter \"Name\" is invalid")]
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
