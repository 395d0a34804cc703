/*
 * Request to set a repository's factor, which must be between 0 and int.MaxValue, with two
 * optional switches.
 */
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.Billing
{
    public class PatchRepositoryMultiplierRequest
    {
        [Required(ErrorMessage = "Parameter \"RepositoryId\" is missing")]
        public int RepositoryId { get; set; }

        [Required(ErrorMessage = "Parameter \"Factor\" is missing")]
        [Range(0, int.MaxValue, ErrorMessage = "Parameter \"{0}\" cannot be negative or greater than 2147483647")]
        public int Factor { get; set; }

        /// <summary>
        /// These stay null when the incoming data leaves them out, and the nullable type keeps that
        /// case apart from an explicit false.
        /// </summary>
        public bool? UseGeneralFactor { get; set; }
        public bool? CountArchiveCapacityTiers { get; set; }
    }
}
