/*
 * Pairs a parameter name with an untyped value; validation rejects a null, empty or
 * whitespace-only Name.
 */
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos
{
    public class ParameterValueInfo
    {
        [Required(AllowEmptyStrings = false, ErrorMessage = @"Parameter ""Name"" is invalid")]
        public string Name { get; set; }

        public object Value { get; set; }
    }
}
