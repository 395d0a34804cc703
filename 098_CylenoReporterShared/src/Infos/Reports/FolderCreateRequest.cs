/*
 * Validates folder creation: FolderName is required and capped at 45 characters, with {1} in the
 * message filled with 45.
 */
namespace Cyleno.Reporter.Shared.Infos.Reports
{
    using System.ComponentModel.DataAnnotations;

    public class FolderCreateRequest
    {
        [Required(ErrorMessage = "Parameter \"FolderName\" is missing")]
        [StringLength(45, ErrorMessage = "Parameter \"FolderName\" must be shorter than {1} characters")]
        public string FolderName { get; set; }

        [Required(ErrorMessage = "Parameter \"ParentFolderId\" is missing")]
        public int ParentFolderId { get; set; }
    }
}
