/*
 * Validates a folder move: FolderName is required and at most 45 characters, and ParentFolderId is
 * nullable, so Required rejects a missing value.
 */
namespace Cyleno.Reporter.Shared.Infos.Reports
{
    using System.ComponentModel.DataAnnotations;

    public class FolderMoveRequest
    {
        [Required(ErrorMessage = "Parameter \"FolderName\" is missing")]
        [StringLength(45, ErrorMessage = "Parameter \"FolderName\" must be shorter than {1} characters")]
        public string FolderName { get; set; }

        [Required(ErrorMessage = "Parameter \"ParentFolderId\" is missing")]
        public int? ParentFolderId { get; set; }
    }
}
