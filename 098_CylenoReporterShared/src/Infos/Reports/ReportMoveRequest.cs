/*
 * Input for moving a report, validated by data annotations. Name is required and at most 150
 * characters, and Description is optional, up to 1024. It also carries a target ParentFolderId and
 * a Clone flag.
 */
namespace Cyleno.Reporter.Shared.Infos.Reports
{
    using System.ComponentModel.DataAnnotations;

    public class ReportMoveRequest
    {
        [Required(ErrorMessage = "Parameter \"Name\" is invalid")]
        [StringLength(150, ErrorMessage = "Parameter \"Name\" must be less than {1} characters")]
        public string Name { get; set; }

        [StringLength(1024, ErrorMessage = "Parameter \"Description\" must be less than {1} characters")]
        public string Description { get; set; }

        [Required(ErrorMessage = "Parameter \"ParentFolderId\" is invalid")]
        public int ParentFolderId { get; set; }

        [Required(ErrorMessage = "Parameter \"Clone\" is invalid")]
        public bool Clone { get; set; }
    }
}
