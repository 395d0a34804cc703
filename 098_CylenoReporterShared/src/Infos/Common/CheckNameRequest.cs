/*
 * Name to check; Required also rejects empty and whitespace-only strings, and StringLength accepts
 * up to 150 characters, filling {1} in its message with 150.
 */
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.Common
{
    public class CheckNameRequest
    {
        [Required(ErrorMessage = "Parameter \"Name\" is missing")]
        [StringLength(150, ErrorMessage = "Parameter \"Name\" must be shorter than {1} characters")]
        public string Name { get; set; }
    }
}
