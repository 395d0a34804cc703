/*
 * Extends the name check with a parent folder; Required rejects a null ParentFolderId during
 * validation, with the given message.
 */
namespace Cyleno.Reporter.Shared.Infos.Reports
{
    using System.ComponentModel.DataAnnotations;
    using Cyleno.Reporter.Shared.Infos.Common;

    public class FolderCheckNameRequest : CheckNameRequest
    {
        [Required(ErrorMessage = "Parameter \"ParentFolderId\" is missing", AllowEmptyStrings = false)]
        public int? ParentFolderId { get; set; }
    }
}
