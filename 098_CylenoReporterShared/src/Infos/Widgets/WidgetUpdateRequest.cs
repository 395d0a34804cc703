using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Shared.Constants;

namespace Cyleno.Reporter.Shared.Infos.Widgets
{
    /// <summary>
    /// Update request model
    /// </summary>
    public class WidgetUpdateRequest
    {
        /// <summary>
        /// Custom name of the widget
        /// </summary>
        [StringLength(150, ErrorMessage = "Parameter \"Caption\" must be less than {1} characters")]
        public string Caption { get; set; }

        /// <summary>
        /// Id of the widget template
        /// </summary>
        [Required(ErrorMessage = "Parameter 'WidgetTemplateId' is missing")]
        public int WidgetTemplateId { get; set; }

        /// <summary>
        /// Values of the widget parameters
        /// </summary>
        public WidgetParameterValue[] Parameters { get; set; }

        /// <summary>
        /// Widget layout values
        /// </summary>
        public WidgetLayoutInfo[] Layouts { get; set; }
    }
}
