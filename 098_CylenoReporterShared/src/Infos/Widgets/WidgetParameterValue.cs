using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Shared.Constants;

namespace Cyleno.Reporter.Shared.Infos.Widgets
{
    /// <summary>
    /// Widget parameter value
    /// </summary>
    public class WidgetParameterValue
    {
        /// <summary>
        /// Identifier of the widget parameter
        /// </summary>
        [Required(ErrorMessage = "Parameter \"WidgetParameterId\" is invalid")]
        public int WidgetParameterId { get; set; }

        /// <summary>
        /// Value of the widget parameter
        /// </summary>
        public object Value { get; set; }
    }
}
