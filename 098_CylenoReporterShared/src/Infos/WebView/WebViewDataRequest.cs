using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;

namespace Cyleno.Reporter.Shared.Infos.WebView
{
    /// <summary>
    /// Session and ResourceId pick the data to read. NestedResourceId is used only for drill-down
    /// items inside another section list. Query carries paging, sorting and filtering and may be
    /// null.
    /// </summary>
    public class WebViewDataRequest
    {
        /// <summary>
        /// Information about session which should be processed
        /// </summary>
        [Required(ErrorMessage = "Failed to perform the operation. Cannot find the web view session.")]
        public WebViewSessionInfo Session { get; set; }

        /// <summary>
        /// Unique chart or table identifier
        /// </summary>
        [Required(ErrorMessage = "Failed to perform the operation. Cannot find the web view session data.")]
        public Guid ResourceId { get; set; }

        /// <summary>
        /// Inner identifier of chart or table item located into another section list (drill-down operation support)
        /// </summary>
        public Guid? NestedResourceId { get; set; }

        /// <summary>
        /// Query with available modifications (Paging, Sorting and Filtering)
        /// </summary>
        public SortAndFindQueryPrivateModel Query { get; set; }
    }
}
