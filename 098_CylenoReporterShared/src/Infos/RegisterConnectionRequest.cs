/*
 * Carries one ConnectionId, which data-annotation validation rejects when it is null, empty or
 * whitespace-only.
 */
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos
{
    public class RegisterConnectionRequest
    {
        [Required(AllowEmptyStrings = false, ErrorMessage = "ConnectionId required")]
        public string ConnectionId { get; set; }
    }
}
