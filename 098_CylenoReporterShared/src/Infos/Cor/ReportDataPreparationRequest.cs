/*
 * Request to prepare report data for a parent resource and a nested resource, with parameter
 * values and a session.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Shared.Infos.WebView;

namespace Cyleno.Reporter.Shared.Infos.Cor
{
    public class ReportDataPreparationRequest
    {
        [Required]
        public Guid ParentResourceId { get; set; }

        [Required]
        public Guid NestedResourceId { get; set; }

        /// <summary>
        /// Required rejects only a null array; an empty array passes, and this attribute does not
        /// check each element's own Name rule.
        /// </summary>
        [Required(ErrorMessage = "Failed to prepare report data. The \"Parameters\" field is required.")]
        public PreparedParameterValueInfo[] Parameters { get; set; }

        [Required(ErrorMessage = "Failed to prepare report data. The \"Session\" is required.")]
        public WebViewSessionInfo Session { get; set; }
    }
}
