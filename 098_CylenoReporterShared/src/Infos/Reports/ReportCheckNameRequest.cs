/*
 * Adds a parent folder to the report name check; a null ParentFolderId fails Required with the
 * given message.
 */
namespace Cyleno.Reporter.Shared.Infos.Reports
{
    using System.ComponentModel.DataAnnotations;
    using Cyleno.Reporter.Shared.Infos.Common;

    public class ReportCheckNameRequest : CheckNameRequest
    {
        [Required(ErrorMessage = "Parameter \"ParentFolderId\" is missing", AllowEmptyStrings = false)]
        public int? ParentFolderId { get; set; }
    }
}
