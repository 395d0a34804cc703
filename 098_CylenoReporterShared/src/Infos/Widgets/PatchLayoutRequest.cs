/*
 * Batch of widget layouts to update in one request.
 */
using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Shared.Constants;

namespace Cyleno.Reporter.Shared.Infos.Widgets
{
    /// <summary>
    /// Request to update widget layouts
    /// </summary>
    public class PatchLayoutRequest
    {
        /// <summary>
        /// Required fails on a null array but accepts an empty one.
        /// </summary>
        [Required(ErrorMessage = "Parameter \"WidgetLayouts\" is missing")]
        public WidgetLayout[] WidgetLayouts { get; set; }
    }
}
